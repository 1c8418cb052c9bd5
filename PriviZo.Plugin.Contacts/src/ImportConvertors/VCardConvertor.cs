/*
 * Accepts a file as vCard when its first line is BEGIN:VCARD, and records the accepted path in
 * _lastFile.
 */
using System;
using System.IO;

namespace PriviZo.Plugin.ImportConvertors
{
    public class VCardConvertor : ConvertorBase
    {
        public VCardConvertor()
            : base()
        {
        }

        /// <summary>
        /// vCard文件以BEGIN:VCARD开头
        /// </summary>
        public override bool CanConvert(string file)
        {
            using (StreamReader reader = new StreamReader(file, true))
            {
                string line = reader.ReadLine();
                // Leading and trailing spaces are trimmed and case is ignored, so " begin:vcard"
                // passes; a byte order mark is consumed by the reader before the comparison.
                if (line == null || !line.Trim().Equals("BEGIN:VCARD", StringComparison.OrdinalIgnoreCase))
                {
                    return false;
                }
            }
            _lastFile = file;
            return true;
        }
    }
}
