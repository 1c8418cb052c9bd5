/*
 * Names three selection modes, all, none and reverse, with no behavior defined here.
 */
namespace PriviZo.Plugin
{
    internal enum SelectMode
    {
        All,
        None,
        Reverse,
    }
}
