using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Mono.Data.Sqlite;
using PkgInstaller.Android;
using PriviZo.Plugin;
using PriviZo.Plugin.ImportConvertors;
using Xunit;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace Tests
{
    // A stand-in phone (stubs/adb) holding an Android 2.x contacts2.db made here; ADB_STUB_PHONES is process-wide.
    [Collection("phone")]
    public class ContactsDataTests : IDisposable
    {
        /// <summary>
        /// A unique folder per test instance, so runs never share a phone tree.
        /// </summary>
        readonly string _root = Path.Combine(Path.GetTempPath(), "t011_" + Guid.NewGuid().ToString("N"));
        readonly string _db;
        static readonly Device Phone = new Device("PHONE011");

        public ContactsDataTests()
        {
            // With no context, BackgroundWorker raises its completed events on the thread pool. A
            // context left by an earlier test on this thread would post them back here, where
            // done.Wait blocks, and Load would time out.
            SynchronizationContext.SetSynchronizationContext(null);
            // The stub phone PHONE011 lives under the ADB_STUB_PHONES root, at the same path as
            // the database on the device.
            _db = Path.Combine(_root, "PHONE011", "data/data/com.android.providers.contacts/databases/contacts2.db");
            Directory.CreateDirectory(Path.GetDirectoryName(_db));
            Environment.SetEnvironmentVariable("ADB_STUB_PHONES", _root);
            // Mimetype ids follow insertion order: name 1, phone_v2 2, email_v2 3,
            // postal-address_v2 4, group_membership 5, im 6, organization 7, nickname 8, and an
            // unknown type 9.
            Sql(_db, "CREATE TABLE contacts (_id INTEGER PRIMARY KEY AUTOINCREMENT, starred INTEGER NOT NULL DEFAULT 0, send_to_voicemail INTEGER NOT NULL DEFAULT 0);"
                + "CREATE TABLE raw_contacts (_id INTEGER PRIMARY KEY AUTOINCREMENT, contact_id INTEGER, account_name TEXT, account_type TEXT, deleted INTEGER NOT NULL DEFAULT 0);"
                + "CREATE TABLE mimetypes (_id INTEGER PRIMARY KEY AUTOINCREMENT, mimetype TEXT NOT NULL);"
                + "CREATE TABLE data (_id INTEGER PRIMARY KEY AUTOINCREMENT, mimetype_id INTEGER NOT NULL, raw_contact_id INTEGER NOT NULL, "
                + string.Join(", ", Enumerable.Range(1, 15).Select(i => "data" + i + " TEXT")) + ");"
                + "CREATE TABLE groups (_id INTEGER PRIMARY KEY AUTOINCREMENT, account_name TEXT, account_type TEXT, title TEXT, deleted INTEGER NOT NULL DEFAULT 0);"
                + "INSERT INTO groups (account_name, account_type, title) VALUES ('alice@gmail.com', 'com.google', 'Friends');"
                + "INSERT INTO mimetypes (mimetype) VALUES " + string.Join(", ", new[] { "name", "phone_v2", "email_v2", "postal-address_v2",
                    "group_membership", "im", "organization", "nickname" }.Select(m => "('vnd.android.cursor.item/" + m + "')")) + ", ('vnd.example/x')");
            string[] names = { "Alice Smith", "Bob Jones", "Carol White", "Dave Brown" };
            for (int i = 1; i <= 4; i++)
            {
                // Only Alice (contact 1) is starred, and only she has a Google account; the others
                // are phone-local.
                Sql(_db, "INSERT INTO contacts (starred) VALUES (@p0)", i == 1 ? 1 : 0);
                Sql(_db, "INSERT INTO raw_contacts (contact_id, account_name, account_type) VALUES (@p0, @p1, @p2)", i, i == 1 ? "alice@gmail.com" : null, i == 1 ? "com.google" : null);
                Data(i, 1, names[i - 1], names[i - 1].Split(' ')[0], names[i - 1].Split(' ')[1]);
                Data(i, 2, "555-010" + i, "2");
            }
            // Type "0" with a label is the custom phone kind; the loop's type "2" comes out as
            // MobileTel.
            Data(1, 2, "555-0199", "0", "Boat");
            Data(1, 3, "alice@work.example", "2");
            Data(1, 4, "1 Main St, Springfield", "1", null, "1 Main St", null, null, "Springfield", "IL", "62701");
            // data1 "1" is the _id of the Friends group, giving GroupIds { 1 }.
            Data(1, 5, "1");
            Data(1, 6, "alice42", "3", null, null, "4");
            Data(1, 7, "Acme", "1", null, "Engineer");
            // Mimetype 9 is unknown and must produce no detail.
            Data(1, 9, "ignored");
            Data(2, 3, "bob@example.com", "1");
            // Alice's second raw contact (phone-local) and a deleted one of Bob's
            Sql(_db, "INSERT INTO raw_contacts (contact_id) VALUES (1); INSERT INTO raw_contacts (contact_id, deleted) VALUES (2, 1)");
            // The nickname sits on Alice's second raw contact, so both raw contacts must be merged
            // into one contact.
            Data(5, 8, "Ally");
            // This phone is on Bob's deleted raw contact and must not reach him.
            Data(6, 2, "555-0000", "2");
        }

        public void Dispose()
        {
            // Pooled connections keep the database file open, which would make the delete below
            // fail.
            SqliteConnection.ClearAllPools();
            Directory.Delete(_root, true);
            // Also removes the temp-folder contacts2_PHONE011.db, named for the phone's serial, so
            // no copy carries over into another test.
            File.Delete(Path.Combine(Path.GetTempPath(), "contacts2_PHONE011.db"));
        }

        void Data(int raw, int mimetype, params string[] values)
        {
            // @p0 and @p1 are raw and mimetype, and value k goes to column data(k+1) as @p(k+1).
            // For example, Data(1, 3, "x", "2") fills data1 and data2 from @p2 and @p3.
            Sql(_db, "INSERT INTO data (raw_contact_id, mimetype_id, " + string.Join(", ", values.Select((v, i) => "data" + (i + 1))) + ") VALUES (@p0, @p1, "
                + string.Join(", ", values.Select((v, i) => "@p" + (i + 2))) + ")", new object[] { raw, mimetype }.Concat(values).ToArray());
        }

        static object Sql(string file, string sql, params object[] values)
        {
            using (var conn = new SqliteConnection("Data Source=" + file))
            {
                conn.Open();
                var cmd = new SqliteCommand(sql, conn);
                for (int i = 0; i < values.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
                // SQLite gives COUNT(*) as a long, hence the 0L and 2L in the asserts.
                return cmd.ExecuteScalar();
            }
        }

        static ContactsProvider Load(ContactsProvider provider = null)
        {
            provider = provider ?? new ContactsProvider(Phone);
            var done = new ManualResetEventSlim();
            EventArgs args = null;
            EventHandler<EventArgs> handler = (s, e) => { args = e; done.Set(); };
            provider.LoadBasicInfoCompleted += handler;
            provider.LoadBasicInfoAsync();
            // Fails rather than hangs if loading never completes.
            Assert.True(done.Wait(30000));
            // Detached so that a provider reused in a later Load sets its own args only.
            provider.LoadBasicInfoCompleted -= handler;
            Assert.Null(((RunWorkerCompletedEventArgs)args).Error);
            return provider;
        }

        // The import and export workers raise no event of their own: wait until they are idle.
        static void Wait(ContactsProvider provider, string worker)
        {
            // Found by its private field name, so renaming the field breaks this lookup.
            var w = (BackgroundWorker)typeof(ContactsProvider).GetField(worker, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(provider);
            // At most 600 × 50 ms = 30 s. It does not fail on timeout; the asserts that follow do.
            for (int i = 0; w.IsBusy && i < 600; i++)
                Thread.Sleep(50);
        }

        static string[] Names(ContactsProvider provider)
        {
            return provider.Contacts.Select(c => c.ContactName.DisplayName).ToArray();
        }

        string[] Export(List<ContactInfo> contacts)
        {
            var provider = new ContactsProvider(Phone);
            string file = Path.Combine(_root, "out.vcf");
            provider.ExportToVCardAsync(null, contacts, file);
            Wait(provider, "exportWorker_vCard");
            byte[] bytes = File.ReadAllBytes(file);
            // 0xEF would be the start of a UTF-8 byte order mark, which the file must not have.
            Assert.NotEqual(0xEF, bytes[0]);
            // The file ends in CRLF, so the last element is always "".
            return Encoding.UTF8.GetString(bytes).Split(new[] { "\r\n" }, StringSplitOptions.None);
        }

        [Fact]
        public void LoadFillsContactsGroupsAndAccounts()
        {
            var provider = new ContactsProvider(Phone);
            Assert.False(provider.BasicInfoLoaded);
            Load(provider);
            Assert.True(provider.BasicInfoLoaded);
            Assert.False(provider.IsBusy);
            Assert.Equal(new[] { "Alice Smith", "Bob Jones", "Carol White", "Dave Brown" }, Names(provider));
            // Contacts[2] is Carol, whose only phone is 555-0103.
            Assert.Equal("555-0103", provider.Contacts[2].Phones[0].Number);
            Assert.Equal("Friends", provider.Groups.Single().Title);
            Assert.Equal("alice@gmail.com", provider.AccountLst.Single().Name);
            Assert.NotNull(AccountConfig.Instance);
        }

        [Fact]
        public void DataRowsBecomeContactDetails()
        {
            var provider = Load();
            ContactInfo alice = provider.Contacts[0], bob = provider.Contacts[1];
            Assert.Equal(("Alice", "Smith"), (alice.ContactName.GivenName, alice.ContactName.FamilyName));
            Assert.Equal(new[] { PhoneType.MobileTel, PhoneType.CustomTel }, alice.Phones.Cast<PhoneInfo>().Select(p => p.Type).ToArray());
            Assert.Equal("Boat", alice.Phones[1].Label);
            Assert.Equal(EmailType.Work, alice.Emails[0].Type);
            PostalAddress a = alice.PostalAddresses[0];
            Assert.Equal(("1 Main St", "Springfield", "IL", "62701", AddressType.Home), (a.Street, a.City, a.State, a.ZipCode, a.Type));
            Assert.Equal((ImType.QQ, "alice42"), (alice.IMs[0].Type, alice.IMs[0].ImAddress));
            Assert.Equal(("Acme", "Engineer", OrganizationType.Work), (alice.Organizations[0].Company, alice.Organizations[0].Position, alice.Organizations[0].Type));
            // Carried over from Alice's group membership row.
            Assert.Equal(new[] { 1 }, alice.GroupIds);
            Assert.Equal("Ally", alice.NickNames.Single().Data);
            // Her phone-local second raw contact adds no account.
            Assert.Equal(new[] { "alice@gmail.com" }, alice.Accounts);
            Assert.True(alice.People.Starred);
            // the deleted raw contact's phone is not Bob's
            Assert.Equal(1, bob.Phones.Count);
            Assert.Equal(EmailType.Home, bob.Emails[0].Type);
        }

        [Fact]
        public void DeleteRemovesFromPhoneAndContacts()
        {
            var provider = Load();
            var done = new ManualResetEventSlim();
            EventArgs args = null;
            provider.DeleteCompleted += (s, e) => { args = e; done.Set(); };
            // Deletes Carol and Dave.
            provider.DeleteContactsAsync(provider.Contacts.Skip(2).ToList());
            Assert.True(done.Wait(30000));
            Assert.Null(((RunWorkerCompletedEventArgs)args).Error);
            Assert.Equal(new[] { "Alice Smith", "Bob Jones" }, Names(provider));
            Assert.Equal(0L, Sql(_db, "SELECT COUNT(*) FROM data JOIN raw_contacts r ON raw_contact_id = r._id WHERE contact_id > 2"));
            Assert.Equal(2L, Sql(_db, "SELECT COUNT(*) FROM contacts"));
            // A fresh provider reads the phone again, so the deletion must be on the device and
            // not only in memory.
            Assert.Equal(new[] { "Alice Smith", "Bob Jones" }, Names(Load()));
        }

        [Fact]
        public void ExportWritesVCard()
        {
            // Only name, nickname, phones, emails, address and organization are written; IM,
            // groups, accounts and starred are not. The custom phone comes out as VOICE.
            Assert.Equal(new[] { "BEGIN:VCARD", "VERSION:3.0", "N:Smith;Alice;;;", "FN:Alice Smith", "NICKNAME:Ally", "TEL;TYPE=CELL:555-0101",
                "TEL;TYPE=VOICE:555-0199", "EMAIL;TYPE=INTERNET,WORK:alice@work.example", "ADR;TYPE=HOME:;;1 Main St;Springfield;IL;62701;",
                "ORG:Acme", "TITLE:Engineer", "END:VCARD", "BEGIN:VCARD", "VERSION:3.0", "N:Jones;Bob;;;", "FN:Bob Jones", "TEL;TYPE=CELL:555-0102",
                "EMAIL;TYPE=INTERNET,HOME:bob@example.com", "END:VCARD", "" }, Export(Load().Contacts.Take(2).ToList()));
        }

        [Fact]
        public void VCardEscapesTextValues()
        {
            var contact = new ContactInfo();
            contact.ContactName.GivenName = "Zoë, Ann";
            contact.ContactName.FamilyName = "Müller; Jr";
            contact.Notes.Add(new Note("a\\b\r\nc"));
            // Commas and semicolons get a backslash, backslashes are doubled, and CRLF becomes \n.
            // Umlauts stay UTF-8 without a BOM.
            Assert.Equal(new[] { "BEGIN:VCARD", "VERSION:3.0", "N:Müller\\; Jr;Zoë\\, Ann;;;", "FN:Zoë\\, Ann Müller\\; Jr", "NOTE:a\\\\b\\nc", "END:VCARD", "" },
                Export(new List<ContactInfo> { contact }));
        }

        [Fact]
        public void ImportFromOutlookAddsContactsToPhone()
        {
            Outlook.Application.Contacts.Add(new Outlook.ContactItem { FullName = "Erin Gray", FirstName = "Erin", LastName = "Gray", MobileTelephoneNumber = "555-0300",
                Email1Address = "erin@example.com", HomeAddressStreet = "9 Elm St", HomeAddressCity = "Dover", HomeAddressPostalCode = "19901", CompanyName = "Initech", JobTitle = "Analyst" });
            Outlook.Application.Contacts.Add(new Outlook.ContactItem { FullName = "Frank Hill", BusinessTelephoneNumber = "555-0400" });
            var provider = new ContactsProvider(Phone);
            provider.ImportFromOutLookAsync(null);
            Wait(provider, "importWorker_OutLook");
            // Cleared so that the next test does not import these items again.
            Outlook.Application.Contacts.Clear();
            var loaded = Load(provider);
            // Imported contacts come after the four already on the phone.
            Assert.Equal(new[] { "Alice Smith", "Bob Jones", "Carol White", "Dave Brown", "Erin Gray", "Frank Hill" }, Names(loaded));
            ContactInfo erin = loaded.Contacts[4];
            Assert.Equal(("Erin", "Gray"), (erin.ContactName.GivenName, erin.ContactName.FamilyName));
            Assert.Equal((PhoneType.MobileTel, "555-0300"), (erin.Phones[0].Type, erin.Phones[0].Number));
            Assert.Equal("erin@example.com", erin.Emails[0].EmailAddress);
            PostalAddress a = erin.PostalAddresses[0];
            // DisplayAddress joins the non-empty parts with ", " and skips the missing state.
            Assert.Equal(("9 Elm St, Dover, 19901", "9 Elm St", "Dover", "19901"), (a.DisplayAddress, a.Street, a.City, a.ZipCode));
            Assert.Equal(("Initech", "Analyst"), (erin.Organizations[0].Company, erin.Organizations[0].Position));
            // Frank's only number is a business one, which becomes WorkTel.
            Assert.Equal((PhoneType.WorkTel, "555-0400"), (loaded.Contacts[5].Phones[0].Type, loaded.Contacts[5].Phones[0].Number));
        }

        [Fact]
        public void EachConvertorTakesOnlyItsKind()
        {
            string vcf = Path.Combine(_root, "a.vcf"), csv = Path.Combine(_root, "a.csv"), ab = Path.Combine(_root, "AddressBook.sqlitedb");
            File.WriteAllText(vcf, "BEGIN:VCARD\r\nVERSION:3.0\r\nFN:A\r\nEND:VCARD\r\n");
            File.WriteAllText(csv, "First Name,Last Name,Mobile Phone\r\nA,B,1\r\n");
            Sql(ab, "CREATE TABLE ABPerson (ROWID INTEGER PRIMARY KEY, First TEXT); CREATE TABLE ABMultiValue (UID INTEGER PRIMARY KEY, record_id INTEGER, value TEXT)");
            ConvertorBase[] convertors = { new VCardConvertor(), new CsvConvertor(), new sqliteConvertor_iPhone4() };
            string[] files = { vcf, csv, ab };
            // Each convertor accepts its own file only: the diagonal is true and the rest false.
            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 3; j++)
                    Assert.Equal(i == j, convertors[i].CanConvert(files[j]));
            // Android's contacts2.db is SQLite too, but not an iPhone address book
            Assert.False(convertors[2].CanConvert(_db));
        }
    }
}
