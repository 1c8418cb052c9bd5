/*
 * A plain row record. Label and Value start as empty strings rather than null.
 */
namespace PriviZo.Plugin.ImportConvertors
{
    class MultiValueRow
    {
        public int ID;
        public int Property;
        public string Label = string.Empty;
        public string Value = string.Empty;        
    }
}
