/*
 * Joins the command-line arguments into one string, splits it on '|', and, given exactly two
 * pieces, shows a modal export form for the Cafe platform with four combined export options; any
 * exception goes to standard error.
 */
using MobileSyncGuide;
using System;
using System.Windows.Forms;

namespace ExportAgent
{
	class Program
	{
		static void Main(string[] args)
		{
			try
			{
				if (args == null || args.Length == 0)
				{
					return;
				}

				// Joining with spaces first keeps the spaces around '|', so args "A", "|", "B"
				// give the pieces "A " and " B".
				var parts = string.Join(" ", args).Split('|');
				// With any other piece count nothing opens and the process exits normally.
				if (parts.Length == 2)
				{
					string layoutCode = parts[0];
					ExportOption option = ExportOption.CafeB2B | ExportOption.CafeMai | ExportOption.Mai360 | ExportOption.CafeMai2;
					new MobileExportForm(layoutCode, parts[1], MobileExportForm.PlatForm.Cafe, new ExportList(option), true).ShowDialog();
				}
			}
			catch (Exception e)
			{
				// A failed export ends with an error code, so the caller can tell.
				Console.Error.WriteLine(e.Message);
				Environment.ExitCode = 1;
			}
		}
	}
}
