namespace PriviZo.Plugin.ImportConvertors
{
    public class VCardConvertor : ConvertorBase
    {
        /// <summary>
        /// Unlike the other convertors, this one leaves _lastFile as the base constructor set it.
        /// </summary>
        public VCardConvertor()
            : base()
        {
        }
    }
}
