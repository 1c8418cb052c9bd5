using System;

namespace PriviZo.zalraTra {
	/// <summary>
    /// DateTime convert class.
    /// </summary>
    /// <remarks>Compare to Java device, .net C# only have 100 nanosecond, but Java have one millisecond.</remarks>
    public static class DateTimeConvert {
	}
}
