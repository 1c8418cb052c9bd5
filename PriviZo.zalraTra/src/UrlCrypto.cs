namespace PriviZo.zalraTra {
    /// <summary>
    /// UrlCrypto class
    /// </summary>
    public static class UrlCrypto {
    }
}
