namespace PriviZo.zalraTra {
	/// <summary>
    /// FileCompare class.
    /// </summary>
    public static class FileCompare {
    }
}
