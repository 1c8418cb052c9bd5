using System;
using System.IO;

namespace PriviZo.Plugin
{
    //全局路径：下载的视频与影集列表放在“我的文档”下，与套件的其他文件一样
    public static class Global
    {
        /// <summary>
        /// Computed once, when Global is first used; as public static fields they can still be
        /// reassigned later.
        /// </summary>
        public static string globalDownPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "91 Mobile", "Android", "91Player", "Video");

        public static string globalVlistPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "91 Mobile", "Android", "91Player", "Vlist");
    }
}
