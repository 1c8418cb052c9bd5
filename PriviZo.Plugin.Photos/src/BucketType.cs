/*
 * Album categories stored in a byte; All sets only the high bit, Unset sets every bit.
 */
namespace PriviZo.Plugin
{
    public enum BucketType : byte
    {
        Camera = 1,
        Wallpaper = 2,
        All = 0x80,
        Normal = 0,
        Unset = 0xff
    }
}
