/*
 * Decides whether a file looks like CSV by reading only its first line, and remembers the accepted
 * path in _lastFile.
 */
using System.IO;

namespace PriviZo.Plugin.ImportConvertors
{
    class CsvConvertor : ConvertorBase
    {
        public CsvConvertor()
            : base()
        {
            _lastFile = string.Empty;
        }

        /// <summary>
        /// CSV是文本，首行是以逗号分隔的列名
        /// </summary>
        public override bool CanConvert(string file)
        {
            using (StreamReader reader = new StreamReader(file, true))
            {
                string line = reader.ReadLine();
                // An empty file (null line), any NUL character, or a line with no comma is
                // rejected, so a single-column header such as "Name" fails.
                if (line == null || line.IndexOf('\0') >= 0 || line.IndexOf(',') < 0)
                {
                    return false;
                }
            }
            _lastFile = file;
            return true;
        }
    }
}
