/*
 * Value struct pairing a chapter with an integer offset and a percent kept as text.
 */
namespace PriviZo.Plugin.PandaReader
{
    public struct ChapInfo
    {
        public string Chapter;
        public int offset;

        public string percent;
    }
}
