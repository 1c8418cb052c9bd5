using sc = PriviZo.zalraTra.SpellClass;

namespace PriviZo.zalraTra {
	/// <summary>
    /// CodingHelper class.
    /// </summary>
    public static class CodingHelper {
    }
}
