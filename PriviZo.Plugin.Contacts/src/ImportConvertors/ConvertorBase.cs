namespace PriviZo.Plugin.ImportConvertors
{
    /// <summary>
    /// 提供转换效果的虚基类
    /// </summary>
    public abstract class ConvertorBase
    {
        /// <summary>
        /// 最近一次判定为可转换的文件
        /// </summary>
        protected string _lastFile = string.Empty;

        /// <summary>
        /// 判断该文件是否被父类转换能力支持
        /// </summary>
        /// <param name="file">传入的文件路径</param>
        /// <returns></returns>
        public abstract bool CanConvert(string file);
    }
}
