/*
 * The two directions a photo can be rotated, Left being zero.
 */
namespace PriviZo.Plugin
{
    public enum RotateDirect
    {
        Left = 0,
        Right = 1
    }
}
