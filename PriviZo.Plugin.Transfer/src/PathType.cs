/*
 * Lets code branch on what a path points to, including nothing at all.
 */
namespace PriviZo.Plugin
{
    /**
     * 文件类型
     */
    enum PathType
    {
        Directory, File, Link, NoExists
    }
}
