using System.Windows.Forms;

namespace MobileSyncGuide
{
	/// <summary>
	/// Shows the layout going to the mobile platform and offers one choice per export target.
	/// </summary>
	public partial class MobileExportForm : Form
	{
		public enum PlatForm
		{
			Cafe
		}

		/// <param name="key">Travels with the layout code; the dialog itself does not show it.</param>
		/// <param name="standalone">true when an agent process shows the dialog with no owner window,
		/// so it gets its own taskbar entry and centres on the screen.</param>
		public MobileExportForm(string layoutCode, string key, PlatForm platForm, ExportList targets, bool standalone)
		{
			InitializeComponent();
			lblLayout.Text = "Layout: " + layoutCode;
			lblPlatForm.Text = "Platform: " + platForm;
			foreach (ExportOption target in targets)
			{
				pnlTargets.Controls.Add(new CheckBox { Text = target.ToString(), AutoSize = true });
			}
			ShowInTaskbar = standalone;
			StartPosition = standalone ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent;
		}
	}
}
