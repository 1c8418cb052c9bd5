namespace PriviZo.Plugin.ImportConvertors
{
    class CsvConvertor : ConvertorBase
    {
        public CsvConvertor()
            : base()
        {
            // Starts with no file remembered, so _lastFile is empty rather than null.
            _lastFile = string.Empty;
        }
    }
}
