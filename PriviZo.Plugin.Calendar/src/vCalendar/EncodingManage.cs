using System.Drawing.Imaging;
using System.Web;
namespace PriviZo.Plugin.vCalendar
{
    /// <summary>
    /// 备份时图片的处理
    /// </summary>
    public class EncodingManage
    {
          
    }
}
