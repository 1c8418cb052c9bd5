/*
 * Declares PhotoThumb as an empty public class in the import converters namespace.
 */
namespace PriviZo.Plugin.ImportConvertors
{
    public class PhotoThumb
    {
    }
}
