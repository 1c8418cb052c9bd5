using System;

namespace MobileSyncGuide
{
	/// <summary>
	/// Export targets; combined with | to name several at once.
	/// </summary>
	[Flags]
	public enum ExportOption
	{
		CafeB2B = 1,
		CafeMai = 2,
		Mai360 = 4,
		CafeMai2 = 8
	}
}
