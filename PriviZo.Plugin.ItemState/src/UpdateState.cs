/*
 * Marks an item's edit status as added, modified, deleted or unchanged, with no logic here.
 */
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Drawing.Design;

namespace PriviZo.Plugin
{
    public enum UpdateState
    {
        Add,    //新增
        Modify, //修改
        Delete, //删除
        Unchange  //未修改
    }
}
