/*
 * Gives the two clipboard modes, cut and copy, fixed integer values.
 */
namespace PriviZo.Plugin
{
    enum ClipboardAction
    {
        Cut = 0,
        Copy = 1
    }
}
