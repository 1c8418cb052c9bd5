namespace MobileSyncGuide
{
	partial class MobileExportForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblLayout = new System.Windows.Forms.Label();
			this.lblPlatForm = new System.Windows.Forms.Label();
			this.pnlTargets = new System.Windows.Forms.FlowLayoutPanel();
			this.btnExport = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblLayout
			// 
			this.lblLayout.AutoSize = true;
			this.lblLayout.Location = new System.Drawing.Point(12, 12);
			this.lblLayout.Name = "lblLayout";
			this.lblLayout.TabIndex = 0;
			// 
			// lblPlatForm
			// 
			this.lblPlatForm.AutoSize = true;
			this.lblPlatForm.Location = new System.Drawing.Point(12, 36);
			this.lblPlatForm.Name = "lblPlatForm";
			this.lblPlatForm.TabIndex = 1;
			// 
			// pnlTargets
			// 
			this.pnlTargets.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.pnlTargets.Location = new System.Drawing.Point(12, 64);
			this.pnlTargets.Name = "pnlTargets";
			this.pnlTargets.Size = new System.Drawing.Size(256, 120);
			this.pnlTargets.TabIndex = 2;
			// 
			// btnExport
			// 
			this.btnExport.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnExport.Location = new System.Drawing.Point(112, 196);
			this.btnExport.Name = "btnExport";
			this.btnExport.Size = new System.Drawing.Size(75, 25);
			this.btnExport.TabIndex = 3;
			this.btnExport.Text = "Export";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(193, 196);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 25);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			// 
			// MobileExportForm
			// 
			this.AcceptButton = this.btnExport;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(280, 233);
			this.Controls.Add(this.lblLayout);
			this.Controls.Add(this.lblPlatForm);
			this.Controls.Add(this.pnlTargets);
			this.Controls.Add(this.btnExport);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MobileExportForm";
			this.Text = "Mobile Export";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label lblLayout;
		private System.Windows.Forms.Label lblPlatForm;
		private System.Windows.Forms.FlowLayoutPanel pnlTargets;
		private System.Windows.Forms.Button btnExport;
		private System.Windows.Forms.Button btnCancel;
	}
}
