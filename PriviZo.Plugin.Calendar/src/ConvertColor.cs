/*
 * Splits a packed 32-bit ARGB color into its four 8-bit channels. Each method shifts the wanted
 * byte down to the low end and masks it with 0xff.
 */
namespace PriviZo.Plugin
{
    public static class ConvertColor
    {
        public static int GetRed(int androidColor)
        {
            return (androidColor >> 16) & 0xff;
        }

        public static int GetGreen(int androidColor)
        {
            return (androidColor >> 8) & 0xff;
        }

        public static int GetBlue(int androidColor)
        {
            return (androidColor) & 0xff;
        }

        /// <summary>
        /// The mask is needed here because, for a negative int, &gt;&gt; copies the sign bit. With
        /// alpha 0x80 the shift alone gives -128, and &amp; 0xff turns that into 128.
        /// </summary>
        public static int getAlpha(int androidColor)
        {
            return (androidColor >> 24) & 0xff;
        }

    }
}
