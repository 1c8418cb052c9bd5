/*
 * Recognises an iPhone AddressBook SQLite database in two stages. The 16-byte file header must
 * equal the SQLite signature, and only then is the file opened read-only to check that both the
 * ABPerson and ABMultiValue tables exist.
 */
using System;
using System.IO;
using System.Text;
using Mono.Data.Sqlite;

namespace PriviZo.Plugin.ImportConvertors
{
    public class sqliteConvertor_iPhone4 : ConvertorBase
    {
        /// <summary>
        /// Returns defaultValue for null, DBNull or any value Convert.ChangeType cannot turn into
        /// T, so callers never see a conversion exception.
        /// </summary>
        private T GetValue<T>(object dbData, T defaultValue)
        {
            try
            {
                if (dbData != null && dbData != DBNull.Value)
                {
                    return (T)Convert.ChangeType(dbData, typeof(T));
                }
                return defaultValue;
            }
            catch
            {
                return defaultValue;
            }
        }

        public sqliteConvertor_iPhone4()
            : base()
        {
            _lastFile = string.Empty;
        }

        /// <summary>
        /// iPhone的通讯录AddressBook.sqlitedb：SQLite库，含ABPerson和ABMultiValue表
        /// </summary>
        public override bool CanConvert(string file)
        {
            byte[] head = new byte[16];
            using (FileStream stream = File.OpenRead(file))
            {
                // A file shorter than 16 bytes fails here, before any SQLite connection is
                // attempted.
                if (stream.Read(head, 0, head.Length) < head.Length || Encoding.ASCII.GetString(head) != "SQLite format 3\0")
                {
                    return false;
                }
            }
            using (SqliteConnection conn = new SqliteConnection("Data Source=" + file + ";Read Only=True"))
            {
                conn.Open();
                SqliteCommand cmd = conn.CreateCommand();
                cmd.CommandText = "SELECT COUNT(*) FROM sqlite_master WHERE type = 'table' AND name IN ('ABPerson', 'ABMultiValue')";
                // Table names are unique in sqlite_master, so a database holding only ABPerson
                // counts 1 and is rejected.
                if (GetValue<long>(cmd.ExecuteScalar(), 0) < 2)
                {
                    return false;
                }
            }
            _lastFile = file;
            return true;
        }
    }
}
