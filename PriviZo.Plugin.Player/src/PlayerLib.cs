/*
 * Calls ndUtility startup from a static constructor, which runs at most once.
 */
using ndUtility;

namespace PriviZo.Plugin
{
public static class PlayerLib
{
	static PlayerLib ()
	{
		ndUtility.ndInitlize.Startup ();
	}
}
}
