namespace PriviZo.zalraTra {
	/// <summary>
    /// APK recommended install folder enum.
    /// </summary>
    public enum APKInsatllPathTypes {
        /// <summary>
        /// No settings
        /// </summary>
        None = -1,
        /// <summary>
        /// Default folder
        /// </summary>
        Default,
        /// <summary>
        /// Phone internal sotrage
        /// </summary>
        Phone,
        /// <summary>
        /// SD card internal sotrage
        /// </summary>
        SDcard,
    }
}
