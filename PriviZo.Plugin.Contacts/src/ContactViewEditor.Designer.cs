namespace PriviZo.Plugin
{
    public partial class ContactViewEditor
    {
        private partial class ContactViewEditorForm
        {
            private FilterListBox listbox;
            private SplitButton addButton;

            private void InitializeComponent()
            {
                this.membersLabel = new System.Windows.Forms.Label();
                this.propertiesLabel = new System.Windows.Forms.Label();
                this.listbox = new FilterListBox();
                this.propertyBrowser = new VsPropertyGrid(this.Context);
                this.addButton = new SplitButton();
                this.removeButton = new System.Windows.Forms.Button();
                this.upButton = new System.Windows.Forms.Button();
                this.downButton = new System.Windows.Forms.Button();
                this.okButton = new System.Windows.Forms.Button();
                this.cancelButton = new System.Windows.Forms.Button();
                this.addRemoveTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
                this.okCancelTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
                this.overArchingTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
                this.addRemoveTableLayoutPanel.SuspendLayout();
                this.okCancelTableLayoutPanel.SuspendLayout();
                this.overArchingTableLayoutPanel.SuspendLayout();
                this.SuspendLayout();
                // 
                // membersLabel
                // 
                this.membersLabel.AutoSize = true;
                this.membersLabel.Text = "成员(&M):";
                // 
                // propertiesLabel
                // 
                this.propertiesLabel.AutoSize = true;
                this.propertiesLabel.Text = "属性(&P):";
                // 
                // listbox
                // 
                this.listbox.Dock = System.Windows.Forms.DockStyle.Fill;
                this.listbox.HorizontalScrollbar = true;
                this.listbox.IntegralHeight = false;
                this.listbox.TabIndex = 0;
                // 
                // propertyBrowser
                // 
                this.propertyBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
                this.propertyBrowser.TabIndex = 2;
                // 
                // addButton
                // 
                this.addButton.Size = new System.Drawing.Size(90, 23);
                this.addButton.Text = "添加(&A)";
                // 
                // removeButton
                // 
                this.removeButton.Text = "移除(&R)";
                // 
                // upButton
                // 
                this.upButton.Text = "上移(&U)";
                // 
                // downButton
                // 
                this.downButton.Text = "下移(&D)";
                // 
                // addRemoveTableLayoutPanel
                // 
                this.addRemoveTableLayoutPanel.AutoSize = true;
                this.addRemoveTableLayoutPanel.ColumnCount = 4;
                this.addRemoveTableLayoutPanel.RowCount = 1;
                this.addRemoveTableLayoutPanel.Controls.Add(this.addButton, 0, 0);
                this.addRemoveTableLayoutPanel.Controls.Add(this.removeButton, 1, 0);
                this.addRemoveTableLayoutPanel.Controls.Add(this.upButton, 2, 0);
                this.addRemoveTableLayoutPanel.Controls.Add(this.downButton, 3, 0);
                this.addRemoveTableLayoutPanel.TabIndex = 1;
                // 
                // okButton
                // 
                this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.okButton.Text = "确定";
                // 
                // cancelButton
                // 
                this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.cancelButton.Text = "取消";
                // 
                // okCancelTableLayoutPanel
                // 
                this.okCancelTableLayoutPanel.Anchor = System.Windows.Forms.AnchorStyles.Right;
                this.okCancelTableLayoutPanel.AutoSize = true;
                this.okCancelTableLayoutPanel.ColumnCount = 2;
                this.okCancelTableLayoutPanel.RowCount = 1;
                this.okCancelTableLayoutPanel.Controls.Add(this.okButton, 0, 0);
                this.okCancelTableLayoutPanel.Controls.Add(this.cancelButton, 1, 0);
                this.okCancelTableLayoutPanel.TabIndex = 3;
                // 
                // overArchingTableLayoutPanel
                // 
                this.overArchingTableLayoutPanel.ColumnCount = 2;
                this.overArchingTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
                this.overArchingTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
                this.overArchingTableLayoutPanel.RowCount = 3;
                this.overArchingTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
                this.overArchingTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
                this.overArchingTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
                this.overArchingTableLayoutPanel.Controls.Add(this.membersLabel, 0, 0);
                this.overArchingTableLayoutPanel.Controls.Add(this.propertiesLabel, 1, 0);
                this.overArchingTableLayoutPanel.Controls.Add(this.listbox, 0, 1);
                this.overArchingTableLayoutPanel.Controls.Add(this.propertyBrowser, 1, 1);
                this.overArchingTableLayoutPanel.Controls.Add(this.addRemoveTableLayoutPanel, 0, 2);
                this.overArchingTableLayoutPanel.Controls.Add(this.okCancelTableLayoutPanel, 1, 2);
                this.overArchingTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
                this.overArchingTableLayoutPanel.Padding = new System.Windows.Forms.Padding(6);
                // 
                // ContactViewEditorForm
                // 
                this.AcceptButton = this.okButton;
                this.CancelButton = this.cancelButton;
                this.ClientSize = new System.Drawing.Size(720, 420);
                this.Controls.Add(this.overArchingTableLayoutPanel);
                this.HelpButton = true;
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.MinimumSize = new System.Drawing.Size(480, 300);
                this.ShowIcon = false;
                this.ShowInTaskbar = false;
                this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                this.addRemoveTableLayoutPanel.ResumeLayout(false);
                this.okCancelTableLayoutPanel.ResumeLayout(false);
                this.overArchingTableLayoutPanel.ResumeLayout(false);
                this.overArchingTableLayoutPanel.PerformLayout();
                this.ResumeLayout(false);
                this.PerformLayout();
            }
        }
    }
}
