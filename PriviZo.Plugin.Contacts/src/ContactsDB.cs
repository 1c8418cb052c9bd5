/*
 * Works on a local copy of an Android contacts SQLite database. DownloadDB pulls the phone's file
 * into the temp folder, and the Get methods read people, raw contacts, groups, accounts and typed
 * data rows from that copy. DeleteContacts and AddContact each edit it inside one transaction, and
 * UploadDB pushes the file back to the path it came from. DownloadDB must succeed first, because
 * it sets both the local and remote paths the other methods use. ItemTypes maps data-row MIME
 * strings to item classes in both directions: for reading in GetData and for writing in AddData.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Mono.Data.Sqlite;
using PkgInstaller.Android;
using System.Drawing.Imaging;

namespace PriviZo.Plugin
{
    /// <summary>
    /// 用于访问通讯录数据文件
    /// </summary>
    public class ContactsDB
    {
        #region const
        /// <summary>
        /// Each string is a value of the mimetypes table for one kind of data row. ItemTypes pairs
        /// each one with the class that loads and writes it.
        /// </summary>
        private const string Mimetype_Phone = "vnd.android.cursor.item/phone_v2";
        private const string Mimetype_Email = "vnd.android.cursor.item/email_v2";
        private const string Mimetype_IM = "vnd.android.cursor.item/im";
        private const string Mimetype_Address = "vnd.android.cursor.item/postal-address_v2";
        private const string Mimetype_Organization = "vnd.android.cursor.item/organization";
        private const string Mimetype_GroupMembership = "vnd.android.cursor.item/group_membership";
        private const string Mimetype_NickName = "vnd.android.cursor.item/nickname";
        private const string Mimetype_Note = "vnd.android.cursor.item/note";
        private const string Mimetype_Website = "vnd.android.cursor.item/website";
        private const string Mimetype_ContactName = "vnd.android.cursor.item/name";
        private const string Mimetype_Photo = "vnd.android.cursor.item/photo";
        #endregion

        // data行的MIME类型对应的数据项类型
        private static readonly Dictionary<string, Type> ItemTypes = new Dictionary<string, Type>
        {
            { Mimetype_Phone, typeof(PhoneInfo) },
            { Mimetype_Email, typeof(Email) },
            { Mimetype_IM, typeof(IM) },
            { Mimetype_Address, typeof(PostalAddress) },
            { Mimetype_Organization, typeof(OrganizationInfo) },
            { Mimetype_GroupMembership, typeof(GroupMembership) },
            { Mimetype_NickName, typeof(NickName) },
            { Mimetype_Note, typeof(Note) },
            { Mimetype_Website, typeof(Website) },
            { Mimetype_ContactName, typeof(ContactName) },
            { Mimetype_Photo, typeof(Photo) },
        };

        /// <summary>
        /// Supplies the Device used to pull and push the database file.
        /// </summary>
        private ContactsProvider _provider;

        /// <summary>
        /// 通讯录位置
        /// </summary>
        public static readonly string ContDBFilePath;
        /// <summary>
        /// ContDBFilePath, the 1.x contacts.db, is not among the paths DownloadDB tries. Only the
        /// two contacts2.db locations are.
        /// </summary>
        public static readonly string ContDBFilePathEx;
        public static readonly string ContDBFilePath20;

        static ContactsDB()
        {
            // Android 1.x的contacts.db；2.0起为contacts2.db；Galaxy S(GT-I9000)等把库放在/dbdata下
            ContDBFilePath = "/data/data/com.android.providers.contacts/databases/contacts.db";
            ContDBFilePathEx = "/dbdata/databases/com.android.providers.contacts/contacts2.db";
            ContDBFilePath20 = "/data/data/com.android.providers.contacts/databases/contacts2.db";
        }

        // 手机上库的本地工作副本(每台手机一个)，及库在手机上的位置
        private string _localFile;
        private string _remoteFile;

        /// <summary>
        /// 实例化ContactsDB实例
        /// </summary>
        /// <param name="provider">创建实例的联系人提供者</param>
        public ContactsDB(ContactsProvider provider)
        {
            // Only stored here. No file is touched until DownloadDB.
            _provider = provider;
        }

        /// <summary>
        /// 把手机上的通讯录库复制为本地工作副本
        /// </summary>
        public void DownloadDB()
        {
            // One working file per device. Colons in the device id become underscores, so id a:b
            // gives contacts2_a_b.db in the temp folder. A later download from the same device
            // overwrites that file.
            _localFile = Path.Combine(Path.GetTempPath(), "contacts2_" + _provider.Device.DeviceId.Replace(':', '_') + ".db");
            // Tries the standard 2.0 path first, then the /dbdata path. The first successful pull
            // fixes _remoteFile, which UploadDB pushes back to.
            foreach (string remote in new string[] { ContDBFilePath20, ContDBFilePathEx })
            {
                if (_provider.Device.Pull(remote, _localFile) == TransferResult.Success)
                {
                    _remoteFile = remote;
                    return;
                }
            }
            // Both pulls failed. _localFile is already set but _remoteFile is not, so UploadDB
            // cannot be used.
            throw new IOException(ContDBFilePath20);
        }

        /// <summary>
        /// 把改过的工作副本放回手机
        /// </summary>
        public void UploadDB()
        {
            // Depends on a successful DownloadDB, which set _remoteFile. The whole file replaces
            // the one on the phone.
            if (_provider.Device.Push(_localFile, _remoteFile) != TransferResult.Success)
            {
                throw new IOException(_remoteFile);
            }
        }

        public List<PeopleInfo> GetPeople()
        {
            // starred and send_to_voicemail are integers in the table, and any non-zero value
            // counts as true.
            return Read("SELECT _id, starred, send_to_voicemail FROM contacts", delegate(IDataRecord row)
            {
                PeopleInfo people = new PeopleInfo();
                people.ID = Convert.ToInt32(row[0]);
                people.Starred = Convert.ToInt32(row[1]) != 0;
                people.SendToVoicemail = Convert.ToInt32(row[2]) != 0;
                return people;
            });
        }

        public List<RawContact> GetRawContacts()
        {
            // Rows marked deleted = 1 are skipped. A NULL contact_id becomes 0, and a NULL
            // account_name becomes null, which AddContact also uses for the phone's local account.
            return Read("SELECT _id, contact_id, account_name FROM raw_contacts WHERE deleted = 0", delegate(IDataRecord row)
            {
                RawContact raw = new RawContact();
                raw.ID = Convert.ToInt32(row[0]);
                raw.ContactID = row.IsDBNull(1) ? 0 : Convert.ToInt32(row[1]);
                raw.AccountName = row.IsDBNull(2) ? null : row.GetString(2);
                return raw;
            });
        }

        public List<GroupInfo> GetGroups()
        {
            // A group without a title gets an empty string, so Title is never null on loaded
            // groups.
            return Read("SELECT _id, title, account_name FROM groups WHERE deleted = 0", delegate(IDataRecord row)
            {
                GroupInfo group = new GroupInfo();
                group.ID = Convert.ToInt32(row[0]);
                group.Title = row.IsDBNull(1) ? string.Empty : row.GetString(1);
                group.AccountName = row.IsDBNull(2) ? null : row.GetString(2);
                return group;
            });
        }

        /// <summary>
        /// 联系人和组用到的帐户；手机本地的(帐户名为空)不算
        /// </summary>
        public List<ContactAccount> GetAccounts()
        {
            // UNION drops duplicate rows, so each (name, type) pair appears once however many
            // contacts and groups use it. The same name with two types gives two entries.
            // GetString on column 0 is fine because NULL names are filtered out.
            return Read("SELECT account_name, account_type FROM raw_contacts WHERE account_name IS NOT NULL"
                + " UNION SELECT account_name, account_type FROM groups WHERE account_name IS NOT NULL", delegate(IDataRecord row)
            {
                return new ContactAccount(row.GetString(0), row.IsDBNull(1) ? null : row.GetString(1));
            });
        }

        /// <summary>
        /// data表中类型已知的各行，按MIME类型生成数据项
        /// </summary>
        public List<MethodBase> GetData()
        {
            // The join supplies each row's MIME string. The whole row, with data1 to data10, is
            // passed to the item's Load.
            List<MethodBase> items = Read("SELECT data._id AS _id, raw_contact_id, mimetype, data1, data2, data3, data4, data5,"
                + " data6, data7, data8, data9, data10 FROM data JOIN mimetypes ON mimetype_id = mimetypes._id", delegate(IDataRecord row)
            {
                Type type;
                // A MIME type missing from ItemTypes yields null instead of throwing, so one
                // unknown row does not stop the read. The nulls are removed below.
                if (!ItemTypes.TryGetValue(Convert.ToString(row["mimetype"]), out type))
                {
                    return null;
                }
                // Each mapped class needs a public parameterless constructor for
                // Activator.CreateInstance.
                MethodBase item = (MethodBase)Activator.CreateInstance(type);
                item.Load(row);
                return item;
            });
            items.RemoveAll(delegate(MethodBase item) { return item == null; });
            return items;
        }

        /// <summary>
        /// 从库中删除联系人及其原始联系人和数据
        /// </summary>
        public void DeleteContacts(List<ContactInfo> contacts)
        {
            // All deletions share one transaction. If any statement throws, disposing the
            // uncommitted transaction rolls every contact back.
            using (SqliteConnection conn = Open())
            using (SqliteTransaction tran = conn.BeginTransaction())
            {
                foreach (ContactInfo contact in contacts)
                {
                    // Order matters. Data rows are found through raw_contacts, so they must go
                    // before the raw_contacts rows that link them, and the contacts row goes last.
                    Execute(conn, "DELETE FROM data WHERE raw_contact_id IN (SELECT _id FROM raw_contacts WHERE contact_id = @p0)", contact.People.ID);
                    Execute(conn, "DELETE FROM raw_contacts WHERE contact_id = @p0", contact.People.ID);
                    Execute(conn, "DELETE FROM contacts WHERE _id = @p0", contact.People.ID);
                }
                tran.Commit();
            }
        }

        /// <summary>
        /// 把新联系人写入库：一行contacts，一行属于该帐户(null为手机本地)的raw_contacts，每个数据项一行data
        /// </summary>
        public void AddContact(ContactInfo contact, ContactAccount account)
        {
            using (SqliteConnection conn = Open())
            using (SqliteTransaction tran = conn.BeginTransaction())
            {
                // Inserts a contacts row with only default columns. Its rowid is read on the next
                // line, on the same connection.
                Execute(conn, "INSERT INTO contacts DEFAULT VALUES");
                // last_insert_rowid is per connection and reflects the latest insert. It must be
                // read before the raw_contacts insert replaces it.
                object contactId = Execute(conn, "SELECT last_insert_rowid()");
                // A null account stores NULL name and type. GetAccounts leaves such rows out.
                Execute(conn, "INSERT INTO raw_contacts (contact_id, account_name, account_type) VALUES (@p0, @p1, @p2)",
                    contactId, account == null ? null : account.Name, account == null ? null : account.Type);
                object rawId = Execute(conn, "SELECT last_insert_rowid()");
                // ContactName is wrapped in a one-element array so it goes through the same loop
                // as the collections.
                foreach (IEnumerable items in new IEnumerable[] { new MethodBase[] { contact.ContactName }, contact.Phones, contact.Emails,
                    contact.IMs, contact.PostalAddresses, contact.Organizations, contact.NickNames, contact.Notes, contact.Websites })
                {
                    foreach (MethodBase item in items)
                    {
                        // Each item becomes at most one data row, and AddData skips items with no
                        // values.
                        AddData(conn, rawId, item);
                    }
                }
                tran.Commit();
                // The id is copied only after Commit, so if any insert throws, the contact keeps
                // its previous ID.
                contact.People.ID = Convert.ToInt32(contactId);
            }
        }

        private static void AddData(SqliteConnection conn, object rawId, MethodBase item)
        {
            // GetData gives the values for data1, data2 and so on, in order. An empty array means
            // there is nothing to store.
            object[] data = item.GetData();
            if (data.Length == 0)
            {
                return;
            }
            // Reverse lookup by exact runtime type. A type not in the map leaves mimetype null.
            string mimetype = null;
            foreach (KeyValuePair<string, Type> pair in ItemTypes)
            {
                if (pair.Value == item.GetType())
                {
                    mimetype = pair.Key;
                }
            }
            // ExecuteScalar returns null when no row matches. A missing mimetype is then inserted
            // and its new _id used.
            object mimetypeId = Execute(conn, "SELECT _id FROM mimetypes WHERE mimetype = @p0", mimetype);
            if (mimetypeId == null)
            {
                Execute(conn, "INSERT INTO mimetypes (mimetype) VALUES (@p0)", mimetype);
                mimetypeId = Execute(conn, "SELECT last_insert_rowid()");
            }
            // Parameter layout: @p0 is the raw contact id, @p1 the mimetype id, and the data
            // values start at @p2.
            object[] values = new object[data.Length + 2];
            values[0] = rawId;
            values[1] = mimetypeId;
            data.CopyTo(values, 2);
            string columns = "raw_contact_id, mimetype_id", parameters = "@p0, @p1";
            // Column numbers start at data1, while parameter numbers are shifted up by one. With
            // three values this gives columns raw_contact_id, mimetype_id, data1, data2, data3 and
            // parameters @p0 to @p4.
            for (int i = 1; i <= data.Length; i++)
            {
                columns += ", data" + i;
                parameters += ", @p" + (i + 1);
            }
            // Only column and parameter names are built into the SQL text. The values travel as
            // parameters.
            Execute(conn, "INSERT INTO data (" + columns + ") VALUES (" + parameters + ")", values);
        }

        private SqliteConnection Open()
        {
            // Every call opens a new connection to the local copy, and the caller disposes it.
            // _localFile must already be set by DownloadDB.
            SqliteConnection conn = new SqliteConnection("Data Source=" + _localFile);
            conn.Open();
            return conn;
        }

        /// <summary>
        /// Runs one query on its own connection and maps each row through create. The reader itself
        /// is passed as the record, so create must copy what it needs before returning.
        /// </summary>
        private List<T> Read<T>(string sql, Converter<IDataRecord, T> create)
        {
            List<T> list = new List<T>();
            using (SqliteConnection conn = Open())
            using (SqliteCommand cmd = new SqliteCommand(sql, conn))
            using (SqliteDataReader reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    list.Add(create(reader));
                }
            }
            return list;
        }

        // 值一律作为参数@p0、@p1...传入
        private static object Execute(SqliteConnection conn, string sql, params object[] values)
        {
            // Parameters are named @p0, @p1 and so on by position in values. null is sent as
            // DBNull.Value because ADO.NET treats a null parameter value as unset. ExecuteScalar
            // returns the first column of the first row, or null when there are no rows.
            using (SqliteCommand cmd = new SqliteCommand(sql, conn))
            {
                for (int i = 0; i < values.Length; i++)
                {
                    cmd.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
                }
                return cmd.ExecuteScalar();
            }
        }
    }
}
