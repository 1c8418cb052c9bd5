using System;
using System.Collections.Generic;

namespace MobileSyncGuide
{
	/// <summary>
	/// The targets an ExportOption names, one entry each, in declaration order.
	/// </summary>
	public class ExportList : List<ExportOption>
	{
		public ExportList(ExportOption option)
		{
			foreach (ExportOption target in Enum.GetValues(typeof(ExportOption)))
			{
				if ((option & target) == target)
				{
					Add(target);
				}
			}
		}
	}
}
