/*
 * Nine image placements forming a 3x3 grid, with AbsoluteMiddle as its centre.
 */
namespace PkgInstaller.Control
{
    using PkgInstaller.Android;

    public enum ImagePosition
    {
        TopLeft,
        TopCenter,
        TopRight,
        CenterLeft,
        CenterRight,
        AbsoluteMiddle,
        BottomLeft,
        BottomCenter,
        BottomRight
    }
}
