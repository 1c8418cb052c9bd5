using System.Collections.Generic;

namespace PriviZo.Plugin.ImportConvertors
{
    /// <summary>
    /// 提供多格式转换
    /// </summary>
    public class MultiConvertor
    {
        /// <summary>
        /// 转换器组
        /// </summary>
        private List<ConvertorBase> _lstConvertors;

        /// <summary>
        /// 单例
        /// </summary>
        private static MultiConvertor _instance;

        private static string[] _files;
        private static bool _isVersion20;

        /// <summary>
        /// 设置传入的文件
        /// </summary>
        /// <param name="files"></param>
        public void SetFiles(string[] files)
        {
            // The files are stored in a static field, so every MultiConvertor shares the last
            // array that was set.
            _files = files;
        }
    }
}
