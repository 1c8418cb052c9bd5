/*
 * Shared helpers and data holders for a desktop phone client: wininet cookie imports, static
 * session fields for the signed-in user, a serializable device record built from a numbered
 * hashtable, lookups that restore or close an open WinForms window by type, BinaryFormatter file
 * round-trips, plist value containers, download event arguments, a lazily created thread manager
 * with a name-prefixing thread wrapper, and null-tolerant database value conversion. Many public
 * methods here are short overloads that fill in one default argument and forward to a longer
 * overload. State that lives in static fields (Account, ThreadManager's instance, BinReader's
 * instance, FunctionMapping's dictionary) is shared by the whole process, and no lock guards it
 * except the one in ThreadManager.Instance.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using System.IO;
using System.Threading;
using System.Globalization;
using System.Diagnostics;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Collections;
using System.Reflection;
using System.Data;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace PriviZo.zalraTra
{
    /// <summary>
    /// Exposes wininet cookie calls as static externs; because SetLastError is true, the Win32
    /// error code from a failed call is saved by the runtime so GetLastError can read it
    /// afterwards.
    /// </summary>
    public class ResourceCookie
    {
        /// <summary>
        /// Returns false on failure; read GetLastError next, before any other SetLastError import
        /// on the same thread overwrites the saved code.
        /// </summary>
        [DllImport("wininet.dll", SetLastError = true, CharSet = CharSet.Auto)]
        public static extern bool InternetSetCookie(string lpszUrlName, string lbszCookieName, string lpszCookieData);

        /// <summary>
        /// lpdwSize is passed by reference: the caller sets it to the capacity of the
        /// StringBuilder, and the call writes a size back into it; CharSet.Auto selects the
        /// wide-character entry point on current Windows.
        /// </summary>
        [DllImport("wininet.dll", SetLastError = true, CharSet = CharSet.Auto)]
        public static extern bool InternetGetCookie(string lpszUrlName, string lbszCookieName, StringBuilder lpszCookieData, ref int lpdwSize);

        // The error the last cookie call set; a direct kernel32 call could see one the runtime set since.
        public static int GetLastError()
        {
            // The saved error is kept per thread, so this must be called on the same thread that
            // made the cookie call.
            return Marshal.GetLastWin32Error();
        }
    }

    /// <summary>
    /// Declares no members, so it can only be created or used as a type name.
    /// </summary>
    public class ValidateImei
    {
        
    }

    /// <summary>
    /// Holds the signed-in user's session in static fields, so the whole process sees one shared
    /// set of values; every setter stores the value as given, with no checks and no locking.
    /// </summary>
    public class Account
    {
        private static string credential;
        public static string Credential
        {
            get { return credential; }
            set { credential = value; }
        }

        private static string uid;
        public static string Uid
        {
            get { return uid; }
            set { uid = value; }
        }

        private static string userName;
        public static string UserName
        {
            get { return userName; }
            set { userName = value; }
        }

        private static string nickName;
        public static string NickName
        {
            get { return nickName; }
            set { nickName = value; }
        }

        /// <summary>
        /// Score and availability are kept as text, so any arithmetic on them first needs a parse
        /// by the reader.
        /// </summary>
        private static string totolScore;
        public static string TotolScore
        {
            get { return totolScore; }
            set { totolScore = value; }
        }

        private static string available;
        public static string Available
        {
            get { return available; }
            set { available = value; }
        }

        /// <summary>
        /// False until a caller sets it, and independent of the other fields: setting it neither
        /// fills nor clears Credential, Uid or the rest.
        /// </summary>
        private static bool isLogin;
        public static bool IsLogin
        {
            get { return isLogin; }
            set { isLogin = value; }
        }

        private static string currentImei;
        public static string CurrentImei
        {
            get { return currentImei; }
            set { currentImei = value; }
        }

        private static string mobileNumber;
        public static string MobileNumber
        {
            get { return mobileNumber; }
            set { mobileNumber = value; }
        }

        private static string strLevelName;
        public static string LevelName
        {
            get { return strLevelName; }
            set { strLevelName = value; }
        }

        private static string strUserFaceUrl;
        public static string UserFaceUrl
        {
            get { return strUserFaceUrl; }
            set { strUserFaceUrl = value; }
        }

        private static string strUserFaceLocal;
        public static string UserFaceLocalPath
        {
            get { return strUserFaceLocal; }
            set { strUserFaceLocal = value; }
        }

        private static string pandaReader;
        public static string PandaReader
        {
            get { return pandaReader; }
            set { pandaReader = value; }
        }
    }

    /// <summary>
    /// Marked Serializable so a BinaryFormatter, as used in Common.Serialize, can write the whole
    /// record, image bytes included; fields are set only in the constructor and exposed through
    /// getters only.
    /// </summary>
    [Serializable]
    public class ImeiInfo
    {
        private string _ImeiNo;
        private string _PhoneMaker;
        private string _PhoneType;
        private string _MakerCountry;
        private int _ScreenWidth;
        private int _ScreenHeight;
        private int _ScreenStartX;
        private int _ScreenStartY;
        private byte[] _ImgData;

        /// <summary>
        /// Each hashtable key is converted to an int and chosen by value: 1 maker, 2 type, 3 width,
        /// 4 height, 5 start X, 6 start Y, 7 country; other keys are ignored and missing ones leave
        /// null or 0. For example {1:"X", 3:480} gives PhoneMaker "X", ScreenWidth 480 and
        /// ScreenHeight 0.
        /// </summary>
        public ImeiInfo(string imeiNo, Hashtable htbImeiBaseInfo, byte[] imgData)
        {
            _ImeiNo = imeiNo;
            int itemKey = 0;
            foreach (object item in htbImeiBaseInfo.Keys)
            {
                // Convert.ToInt32 throws on a key that is not numeric text or a number, which
                // aborts construction.
                itemKey = Convert.ToInt32(item);
                if (itemKey == 1)
                {
                    _PhoneMaker = htbImeiBaseInfo[itemKey].ToString();
                }
                else if (itemKey == 2)
                {
                    _PhoneType = htbImeiBaseInfo[itemKey].ToString();
                }
                else if (itemKey == 3)
                {
                    // Convert.ToInt32 accepts boxed numbers or numeric text, and returns 0 for a
                    // null value.
                    _ScreenWidth = Convert.ToInt32(htbImeiBaseInfo[itemKey]);
                }
                else if (itemKey == 4)
                {
                    _ScreenHeight = Convert.ToInt32(htbImeiBaseInfo[itemKey]);
                }
                else if (itemKey == 5)
                {
                    _ScreenStartX = Convert.ToInt32(htbImeiBaseInfo[itemKey]);
                }
                else if (itemKey == 6)
                {
                    _ScreenStartY = Convert.ToInt32(htbImeiBaseInfo[itemKey]);
                }
                else if (itemKey == 7)
                {
                    _MakerCountry = htbImeiBaseInfo[itemKey].ToString();
                }
            }
            // The array is stored by reference, not copied, so later changes to the caller's array
            // show through ImgData.
            _ImgData = imgData;
        }

        public string ImeiNo
        {
            get { return _ImeiNo; }
        }
        public string PhoneMaker
        {
            get { return _PhoneMaker; }
        }
        public string PhoneType
        {
            get { return _PhoneType; }
        }
        public string MakerCountry
        {
            get { return _MakerCountry; }
        }
        public int ScreenWidth
        {
            get { return _ScreenWidth; }
        }
        public int ScreenHeight
        {
            get { return _ScreenHeight; }
        }
        public int ScreenStartX
        {
            get { return _ScreenStartX; }
        }
        public int ScreenStartY
        {
            get { return _ScreenStartY; }
        }
        public byte[] ImgData
        {
            get { return _ImgData; }
        }
    }

    public static partial class HttpHelper
    {
        /// <summary>
        /// Unlike ResourceCookie's import, no CharSet is given, so the C# default (ANSI) entry
        /// point and string marshalling are used.
        /// </summary>
        [DllImport("wininet.dll", SetLastError = true)]
        public static extern bool InternetGetCookie(string url, string cookieName, StringBuilder cookieData, ref int size);

        /// <summary>
        /// Encoding.Default is the machine's ANSI code page on .NET Framework, so the bytes sent
        /// for non-ASCII postdata depend on the system locale.
        /// </summary>
        public static void HttpPost(string url, string postdata)
        {
            HttpPost(url, postdata, Encoding.Default);
        }
        /// <summary>
        /// Passes false for the second argument of the two-argument overload.
        /// </summary>
        public static void HttpGet(string url)
        {
            HttpGet(url, false);
        }

    }

    public static partial class Common
    {
        [DllImport("wininet.dll", SetLastError = true)]
        public static extern bool InternetGetCookie(string url, string cookieName, StringBuilder cookieData, ref int size);

        /// <summary>
        /// Path.GetInvalidFileNameChars is called once, at type initialization;
        /// InvalidFileNameChars hands out this same array, so a caller that writes into it changes
        /// it for every later caller.
        /// </summary>
        private static char[] _invalidChars = Path.GetInvalidFileNameChars();

        public static char[] InvalidFileNameChars
        {
            get { return Common._invalidChars; }
        }

        /// <summary>
        /// Path.GetTempFileName creates a zero-byte file with a unique name in the temp folder and
        /// returns its full path; the file already exists afterwards, and the caller is responsible
        /// for deleting it.
        /// </summary>
        public static string GetTempFileFullName()
        {
            return Path.GetTempFileName();
        }

        /// <summary>
        /// The StringExt overloads chain, each adding one default (isDoc false, then isPad false,
        /// then true for the fifth argument), so every form ends in the five-argument version.
        /// </summary>
        public static string StringExt(string s, int length)
        {
            return StringExt(s, length, false);
        }

        public static string StringExt(string s, int length, bool isDoc)
        {
            return StringExt(s, length, isDoc, false);
        }

        public static string StringExt(string s, int length, bool isDoc, bool isPad)
        {
            return StringExt(s, length, isDoc, isPad, true);
        }

        /// <summary>
        /// Widening to Int64 lets int and long sizes share one formatting path; a negative int
        /// keeps its sign.
        /// </summary>
        public static string FormatFileSize(int fileSize)
        {
            return FormatFileSize((Int64)fileSize);
        }

        //激活已打开的窗口
        public static bool OpenForm<T>()
            where T : System.Windows.Forms.Form
        {
            //UI线程中
            foreach (System.Windows.Forms.Form form in System.Windows.Forms.Application.OpenForms)
            {
                //因为打开的界面有可能只是一个Label，所以使用is来进行判断
                if (form is T)
                {
                    //需要显示正常大小的话，不要将其设置为Maximized，
                    //而是Normal
                    form.WindowState = System.Windows.Forms.FormWindowState.Normal;
                    // Only the first open form of type T, or of a type derived from it since is
                    // matches subclasses, is restored and activated; the loop returns at once, so
                    // any other instances are left as they are.
                    form.Activate();

                    return true;
                }
            }

            // False means no form of type T is open.
            return false;
        }

        //若窗口已打开，则将其关闭
        public static bool CloseForm<T>()
            where T : System.Windows.Forms.Form
        {
            //UI线程中
            foreach (System.Windows.Forms.Form form in System.Windows.Forms.Application.OpenForms)
            {
                //因为打开的界面有可能只是一个Label，所以使用is来进行判断
                if (form is T)
                {
                    // The method returns right after Close, before the loop advances, so
                    // enumeration does not continue over OpenForms after Close may have removed
                    // the form from that collection.
                    form.Close();
                    return true;
                }
            }
            return false;
        }

        //若窗口已打开，则激活并返回窗口的引用，否则返回null
        public static T OpenFormEx<T>()
            where T : System.Windows.Forms.Form
        {
            //UI线程中
            foreach (System.Windows.Forms.Form form in System.Windows.Forms.Application.OpenForms)
            {
                //因为打开的界面有可能只是一个Label，所以使用is来进行判断
                if (form is T)
                {
                    //需要显示正常大小的话，不要将其设置为Maximized，
                    //而是Normal
                    form.WindowState = System.Windows.Forms.FormWindowState.Normal;
                    form.Activate();
                    // The cast cannot fail, because the is check above has already passed.
                    return (T)form;
                }
            }
            // Null is possible because T is constrained to Form, a reference type.
            return null;
        }

        public static T Deserialize<T>(string file)
        {
            return Deserialize<T>(file, null);
        }

        /// <summary>
        /// Reads with a BinaryFormatter from a file opened read-only with FileShare.Read; any
        /// exception (missing file, unreadable stream, wrong type) is swallowed and default(T) is
        /// returned, so for a reference type a null result means either a failure or a stored null.
        /// </summary>
        public static T Deserialize<T>(string file, SerializationBinder binder)
        {
            T tDes = default(T);
            try
            {
                IFormatter formatter = new BinaryFormatter();
                if (binder != null)
                {
                    // A binder maps the type names recorded in the stream to the types that are
                    // actually created while reading.
                    formatter.Binder = binder;
                }
                using (Stream fileStream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    // The cast throws InvalidCastException if the file holds a different type; the
                    // empty catch below turns that into default(T).
                    tDes = (T)formatter.Deserialize(fileStream);
                }
            }
            catch
            {
            }
            return tDes;
        }

        /// <summary>
        /// FileMode.Create truncates an existing file before writing and FileShare.None keeps other
        /// openers out until the stream closes; any exception returns false, and because truncation
        /// has already happened, an error partway through can leave an empty or partial file.
        /// </summary>
        public static bool Serialize<T>(string file, T tObj)
        {
            try
            {
                IFormatter formatter = new BinaryFormatter();
                using (Stream fileStream = new FileStream(file, FileMode.Create, FileAccess.Write, FileShare.None))
                {
                    formatter.Serialize(fileStream, tObj);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
  
    }

    public class DateConverter
    {
        public static readonly long MinSecondValue = -11644473600L;
        public static readonly long MaxSecondValue = 910668442419L;
    }

    public static partial class AssemblyHelper
    {
        /// <summary>
        /// Loads the assembly through LoadFromAssembly, walks GetTypes in order and instantiates
        /// the first type that has an interface whose simple name equals T's name, passing args to
        /// its constructor. Matching is by name alone, so a same-named interface from another
        /// namespace also matches, and the cast then throws. Load failures, type-load errors, a
        /// missing matching constructor or a failed cast are all caught, written to the console,
        /// and turned into default(T).
        /// </summary>
        public static T CreateInstance<T>(string assemblyName, params object[] args)
        {
            try
            {
                //创建实例
                Assembly assembly = LoadFromAssembly(assemblyName);
                if (assembly != null)
                {
                    foreach (Type type in assembly.GetTypes())
                    {
                        // GetInterface(string) compares only the interface's name, without its
                        // namespace; for a class type, null means it does not implement such an
                        // interface.
                        if (type.GetInterface(typeof(T).Name) != null)
                        {
                            return (T)Activator.CreateInstance(type, args);
                        }
                    }
                }
            }
            catch (Exception err)
            {
                // Only the message is written; the stack trace is lost, and the caller receives
                // default(T), which is null for an interface.
                Console.WriteLine(err.Message);
            }
            return default(T);
        }
    }

    /// <summary>
    /// Document is read-only from outside and stays null until something inside the class assigns
    /// it.
    /// </summary>
    public class PlistManager
    {
        private const String ENTER = "\n";
        private Plist document;

        public Plist Document
        {
            get { return document; }
        }
    }

    /// <summary>
    /// XmlHeader and DocHeader hold the XML declaration and the plist DOCTYPE line for an XML
    /// property list; ENTER is public static readonly, unlike PlistManager's private const, so
    /// other classes such as ValueArray can use it. Version starts as an empty string, not null.
    /// </summary>
    public class Plist
    {
        private string version = string.Empty;
        private const String XmlHeader = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>";
        private const String DocHeader = "<!DOCTYPE plist PUBLIC \"-//Apple Computer//DTD PLIST 1.0//EN\" \"http://www.apple.com/DTDs/PropertyList-1.0.dtd\">";
        public static readonly String ENTER = "\n";

        public string Version
        {
            get { return version; }
            set { version = value; }
        }

        private TypedValue propertyBody;

        public TypedValue PropertyBody
        {
            get { return propertyBody; }
            set { propertyBody = value; }
        }
    }

    /// <summary>
    /// Pairs a value with a Type tag that defaults to typeof(string); the Value setter does not
    /// check that the value matches VType.
    /// </summary>
    public class TypedValue
    {
        private Type vType = typeof(string);

        public Type VType
        {
            get { return vType; }
            set { vType = value; }
        }

        private object value;

        public object Value
        {
            get { return value; }
            // this.value is needed because, inside a setter, the contextual keyword value hides
            // the field of the same name.
            set { this.value = value; }
        }
    }

    public partial class Dict : List<KeyValue>
    {
        /// <summary>
        /// The indexer is set-only: dict["k"] = v goes through SetKeyValue, while reading dict["k"]
        /// does not compile, and lookups must go through the List members.
        /// </summary>
        public TypedValue this[string key]
        {
            set
            {
                SetKeyValue(key, value);
            }
        }
    }

    /// <summary>
    /// Key starts as an empty string rather than null; TValue is null until it is assigned.
    /// </summary>
    public class KeyValue
    {
        private string key = string.Empty;

        public string Key
        {
            get { return key; }
            set { key = value; }
        }

        TypedValue tValue;

        public TypedValue TValue
        {
            get { return tValue; }
            set { tValue = value; }
        }
    }

    public class ValueArray<T> : List<T>
    {
        /// <summary>
        /// Concatenates each item's ToString with no separator and wraps the result in array tags,
        /// each followed by ENTER, so items are expected to emit their own markup and line ends.
        /// Two items producing "&lt;string&gt;a&lt;/string&gt;\n" and
        /// "&lt;integer&gt;1&lt;/integer&gt;\n" give
        /// "&lt;array&gt;\n&lt;string&gt;a&lt;/string&gt;\n&lt;integer&gt;1&lt;/integer&gt;\n&lt;/array&gt;\n";
        /// an empty list gives "&lt;array&gt;\n&lt;/array&gt;\n"; a null item throws
        /// NullReferenceException.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            foreach (T item in this)
            {
                builder.Append(item.ToString());
            }
            return "<array>" + Plist.ENTER + builder.ToString() + "</array>" + Plist.ENTER;
        }
    }

    public class PhoneNameEntity
    {
        public PhoneNameEntity(string key, string localName)
        {
            // key is set through the field but LocalName through its property; since the property
            // only stores the value, both have the same effect.
            this.key = key;
            this.LocalName = localName;
        }

        public PhoneNameEntity()
        {

        }

        public PhoneNameEntity(string key)
        {
            this.key = key;
        }
        private string key;
        private string localName;
        private string remoteName;
        /// <summary>
        /// AgainReminder is false until set; RemoteName stays null unless assigned.
        /// </summary>
        private bool againReminder;

        public string Key
        {
            get { return key; }
            set { key = value; }
        }

        public string LocalName
        {
            get { return localName; }
            set { localName = value; }
        }

        public string RemoteName
        {
            get { return remoteName; }
            set { remoteName = value; }
        }

        public bool AgainReminder
        {
            get { return againReminder; }
            set { againReminder = value; }
        }
    }

    public partial class NetUtility
    {
        private static bool isDecode = true;
        private static string m_link;

        /// <summary>
        /// Read-only from outside; it returns null until code inside the class assigns m_link.
        /// </summary>
        public static string LinkInfos
        {
            get
            {
                return m_link;
            }
        }

        public static string BDUrl
        {
            get
            {
                return "http://box.zhangmen.baidu.com/m?gate=1&ct=134217728&tn=baidumt,";
            }
        }

        /// <summary>
        /// 从查询字符串中获取指定名称的参数(不区分大小写[HttpUtility.ParseQueryString获得的NameValueCollection是区分大小写的])
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string GetQueryValue(string key)
        {
            // Uses LinkInfos as the query string, so the result depends on what was last stored in
            // m_link.
            return GetQueryValue(LinkInfos, key);
        }

        public static string MD5Encrypt(string strpwd)
        {
            // With Encoding.Default, non-ASCII input becomes different bytes on machines with
            // different ANSI code pages, so the same password can hash differently from one
            // machine to another.
            return MD5Encrypt(strpwd, Encoding.Default);
        }
    }

    public static class DataTimeConverter
    {
        /// <summary>
        /// 获取电脑的日期和时间信息
        /// </summary>
        /// <param name="date_integer">手机日期时间格式表示的时间</param>
        /// <param name="standard_time">和手机没有时间区域差异的标准时间，相同的区域应该相同</param>
        /// <returns></returns>
        public static DateTime GetPcTime(long date_integer, DateTime standard_time)
        {
            // Adds date_integer seconds to standard_time: a time T plus 90 gives T plus 1 minute
            // 30 seconds, and a negative count moves earlier. The Kind of standard_time is kept,
            // and AddSeconds throws ArgumentOutOfRangeException if the result falls outside the
            // DateTime range.
            return standard_time.AddSeconds(date_integer);
        }
    }

    /// <summary>
    /// Every property has a setter, so a handler can write into the same instance the raiser holds;
    /// StateMessage starts as an empty string, while DownloadException stays null unless set.
    /// </summary>
    public class DownloadCompletedEventArgs : EventArgs
    {
        private bool success;
        public bool Success
        {
            get { return success; }
            set { success = value; }
        }

        private Exception downloadException;
        public Exception DownloadException
        {
            get { return downloadException; }
            set { downloadException = value; }
        }

        private bool retry;
        public bool Retry
        {
            get { return retry; }
            set { retry = value; }
        }

        private string stateMessage = string.Empty;
        public string StateMessage
        {
            get { return stateMessage; }
            set { stateMessage = value; }
        }
    }

    /// <summary>
    /// Both sizes are long, so values beyond the int range are kept as they are; both start at 0
    /// until set.
    /// </summary>
    public class DownloadProgressEventArgs : EventArgs
    {
        private long totalsize;
        public long TotalSize
        {
            get { return totalsize; }
            set { totalsize = value; }
        }

        private long completedsize;
        public long CompletedSize
        {
            get { return completedsize; }
            set { completedsize = value; }
        }
    }

    public sealed partial class DownloadHelper
    {
        /// <summary>
        /// Defaults: a buffer of 1024, a timeout of 30, the suffix ".nd" and no range support until
        /// Download supplies its own values.
        /// </summary>
        private int m_bufferSize = 1024;
        private string m_url = string.Empty;
        private string m_savepath = string.Empty;
        private int m_timeout = 30;
        private string suffix = ".nd";

        private bool m_acceptranges = false;

        private bool isdone = false;
        public event EventHandler<DownloadCompletedEventArgs> DownloadCompleted;
        public event EventHandler<DownloadProgressEventArgs> DownloadProgress;

        public void Download(string url, string savePath, bool isAcceptRanges)
        {
            // Passes 30 as the fourth argument, the same value m_timeout starts with.
            Download(url, savePath, isAcceptRanges, 30);
        }
    }

    /// <summary>
    /// 通过DLL使用DES加密与解密文件
    /// </summary>
    public static partial class DES
    {
        /// <summary>
        /// 目标文件，密钥，向量，加密或解密
        /// </summary>
        /// <param name="path"></param>
        /// <param name="key"></param>
        /// <param name="IV"></param>
        /// <returns></returns>
        public static bool DesCryptoFile(string path, string key, string IV)
        {
            // Passes false for the fourth argument, the mode flag named in the summary.
            return DesCryptoFile(path, key, IV, false);
        }
    }

    public class ThreadManager
    {

        private static readonly object lockObj = new object();

        /// <summary>
        /// Created only through Instance; it stays null until that property is first read.
        /// </summary>
        private static ThreadManager m_instance;

        public event EventHandler ThreadException;

        public static ThreadManager Instance
        {
            get
            {
                lock (lockObj)
                {
                    // The lock makes the lazy creation happen once even when several threads read
                    // Instance together; ?? returns the existing object or assigns and returns a
                    // new one, and every read takes the lock.
                    return m_instance ?? (m_instance = new ThreadManager());
                }
            }
        }

        /// <summary>
        /// One dictionary keyed by string; since the constructor is private and Instance creates a
        /// single object, there is one such map per process.
        /// </summary>
        private Dictionary<string, ThreadWrapper> threadDic = new Dictionary<string, ThreadWrapper>();

        private ThreadManager()
        {
        }
    }

    public sealed partial class ThreadWrapper
    {
        /// <summary>
        /// CompositeName puts this prefix in front of every thread name, so "worker" becomes
        /// "ND_worker".
        /// </summary>
        private const string PRIFIX = "ND_";

        private Thread m_thread;
        private object m_tag;
        private ThreadStart defaultStartDelegate;
        private ParameterizedThreadStart parameterizedStartDelegate;
        private Exception m_lastException;
        private ISynchronizeInvoke m_synchronizeObject;
        private string m_description = string.Empty;
        /// <summary>
        /// ThrowOnError is true until a caller sets it otherwise.
        /// </summary>
        private bool throwOnError = true;

        public event EventHandler ThreadStartRun;
        public event EventHandler ThreadStopRun;
        public event EventHandler ThreadException;

        public ThreadWrapper(string name, ThreadStart start)
        {
            // The thread runs ThreadStartWrapper instead of the caller's delegate, which is kept
            // in defaultStartDelegate for later use; parameterizedStartDelegate stays null for
            // this constructor.
            m_thread = new Thread(new ThreadStart(ThreadStartWrapper));
            // Thread.Name can be set only once, so after this assignment any later attempt to
            // rename the thread throws InvalidOperationException.
            m_thread.Name = CompositeName(name);
            defaultStartDelegate = start;
        }

        public ThreadWrapper(string name, ThreadStart start, int maxStackSize)
        {
            // A maxStackSize of 0 lets the runtime use its default stack size.
            m_thread = new Thread(new ThreadStart(ThreadStartWrapper), maxStackSize);
            m_thread.Name = CompositeName(name);
            defaultStartDelegate = start;
        }

        public ThreadWrapper(string name, ParameterizedThreadStart start)
        {
            // The parameterized constructors set only parameterizedStartDelegate;
            // defaultStartDelegate stays null, so exactly one of the two delegates is set in each
            // wrapper.
            m_thread = new Thread(new ParameterizedThreadStart(ParameterizedThreadStartWrapper));
            m_thread.Name = CompositeName(name);
            parameterizedStartDelegate = start;
        }

        public ThreadWrapper(string name, ParameterizedThreadStart start, int maxStackSize)
        {
            m_thread = new Thread(new ParameterizedThreadStart(ParameterizedThreadStartWrapper), maxStackSize);
            m_thread.Name = CompositeName(name);
            parameterizedStartDelegate = start;
        }

        public string Name
        {
            get { return m_thread.Name; }
        }

        public string Description
        {
            get { return m_description; }
            set { m_description = value; }
        }

        public bool ThrowOnError
        {
            get { return throwOnError; }
            set { throwOnError = value; }
        }

        public object Tag
        {
            get { return m_tag; }
            set { m_tag = value; }
        }

        public CultureInfo CurrentCulture
        {
            get { return m_thread.CurrentCulture; }
            set { m_thread.CurrentCulture = value; }
        }

        public CultureInfo CurrentUICulture
        {
            get { return m_thread.CurrentUICulture; }
            set { m_thread.CurrentUICulture = value; }
        }

        public ExecutionContext ExecutionContext
        {
            get { return m_thread.ExecutionContext; }
        }

        public bool IsAlive
        {
            get { return m_thread.IsAlive; }
        }

        public bool IsBackground
        {
            get { return m_thread.IsBackground; }
            // A background thread does not keep the process alive once all foreground threads end;
            // setting this on a thread that has already finished throws ThreadStateException.
            set { m_thread.IsBackground = value; }
        }

        public bool IsThreadPoolThread
        {
            //Indicates whether or not a thread belongs to the managed thread pool.
            get { return m_thread.IsThreadPoolThread; }
        }

        public int ManagedThreadId
        {
            //Gets a unique identifier for the current managed thread.
            get { return m_thread.ManagedThreadId; }
        }

        public ThreadPriority Priority
        {
            get { return m_thread.Priority; }
            set { m_thread.Priority = value; }
        }

        public System.Threading.ThreadState ThreadState
        {
            get { return m_thread.ThreadState; }
        }

        public ISynchronizeInvoke SynchronizeObject
        {
            get { return m_synchronizeObject; }
            set { m_synchronizeObject = value; }
        }

        /// <summary>
        /// Read-only from outside; it is null until code inside the class stores an exception.
        /// </summary>
        public Exception LastException
        {
            get { return m_lastException; }
        }

        /// <summary>
        /// Internal, so code elsewhere in this assembly, such as the thread manager, can reach the
        /// underlying Thread directly.
        /// </summary>
        internal Thread BaseThread
        {
            get { return m_thread; }
        }


        internal static string CompositeName(string name)
        {
            // A null name gives just "ND_", because string concatenation treats null as empty.
            return PRIFIX + name;
        }

        public ApartmentState GetApartmentState()
        {
            //Gets the apartment state of this Thread.
            return m_thread.GetApartmentState();
        }

        /// <summary>
        /// Equals is not overridden, so equality stays by reference; each wrapper creates its own
        /// Thread, so its hash code follows that one thread.
        /// </summary>
        public override int GetHashCode()
        {
            return m_thread.GetHashCode();
        }
    }

    public static class ISOCountry
    {
        /// <summary>
        /// Null until assigned inside the class; ISOTable returns this same DataTable, so rows
        /// changed by one caller are seen by all.
        /// </summary>
        private static DataTable m_ISOTable;

        public static DataTable ISOTable
        {
            get
            {
                return m_ISOTable;
            }
        }
    }

    public static partial class DBConvert
    {
        /// <summary>
        /// 转换普通的SQL里面的DBDATA字段
        /// </summary>
        /// <param name="dbData"></param>
        /// <returns></returns>
        public static short DBConvertToInt16(object dbData)
        {
            // Passes 0 as the fallback value; the Int32, Int64 and Single forms below do the same
            // with their own zero.
            return DBConvertToInt16(dbData, 0);
        }

        /// <summary>
        /// 转换普通的SQL里面的DBDATA字段
        /// </summary>
        /// <param name="dbData"></param>
        /// <returns></returns>
        public static int DBConvertToInt32(object dbData)
        {
            return DBConvertToInt32(dbData, 0);
        }

        /// <summary>
        /// 转换普通的SQL里面的DBDATA字段
        /// </summary>
        /// <param name="dbData"></param>
        /// <returns></returns>
        public static long DBConvertToInt64(object dbData)
        {
            return DBConvertToInt64(dbData, 0);
        }

        /// <summary>
        /// 转换普通的SQL里面的DBDATA字段
        /// </summary>
        /// <param name="dbData"></param>
        /// <returns></returns>
        public static float DBConvertToSingle(object dbData)
        {
            return DBConvertToSingle(dbData, 0f);
        }


        /// <summary>
        /// 泛型转换SQL里面的DBDATA字段
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="dbData"></param>
        /// <param name="defaultValue">若出错，则返回defaultValue</param>
        /// <returns></returns>
        public static T DBConvertTo<T>(object dbData, T defaultValue)
        {
            // Null or DBNull gives defaultValue; otherwise Convert.ChangeType converts using the
            // current culture. For example "12" to int gives 12, "abc" throws FormatException and
            // falls back to defaultValue, and 2.5 to int gives 2 because rounding goes to the
            // nearest even number. A Nullable T such as int? always falls back, because ChangeType
            // throws InvalidCastException for Nullable targets.
            T returnValue = defaultValue;
            try
            {
                if (dbData == null || dbData is DBNull)
                {
                    returnValue = defaultValue;
                }
                else
                {
                    returnValue = (T)Convert.ChangeType(dbData, typeof(T));
                }
            }
            catch
            {

            }

            return returnValue;
        }
    }
}

namespace PriviZo.zalraTra.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "8.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {

        /// <summary>
        /// Synchronized wraps the single instance so that access to its properties is serialized
        /// across threads; Default always returns this one object.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://phoneservice.example/Service/PhoneService.asmx")]
        public string zalraTra_com_91_sj_space_PhoneService
        {
            get
            {
                // Application-scoped, so there is no setter; the indexer reads the value from the
                // application config file, or the DefaultSettingValue attribute when the config
                // has none.
                return ((string)(this["zalraTra_com_91_sj_space_PhoneService"]));
            }
        }
    }
}

namespace PriviZo.zalraTra
{
    public static partial class TaskHelper
    {
        /// <summary>
        /// 开始一个线程任务
        /// </summary>
        /// <param name="task"></param>
        /// <param name="param"></param>
        public static void StartThreadTask(ThreadTask task, object param)
        {
            // Passes null as the third argument of the three-argument overload.
            StartThreadTask(task, param, null);
        }
    }

    public class DivTxtFile
    {
        /// <summary>
        /// EntryPoint names the exported symbol exactly, so the C# method name can differ from it;
        /// Cdecl makes the caller clean up the stack, and each byte array is pinned and passed as a
        /// pointer to its first element for the duration of the call.
        /// </summary>
        [DllImport("DivChaterDllx86.dll", EntryPoint = "?FindAndCreateAuotBookMark@@YAHPAD0@Z", CallingConvention = CallingConvention.Cdecl)]
        public static extern int FindAndCreateAutoBookMark86(byte[] inputFile, byte[] outputFile);
    }

    public sealed class BinReader
    {
        private static readonly string defaultUrl = "http://client.zhangmen.baidu.com/data/cos/compose/readcos.do";
        /// <summary>
        /// 1048576 is 1024 × 1024.
        /// </summary>
        private static readonly long max_file_length = 1048576;
        private static readonly int p_max = 20;
        private static readonly int retrytimes = 10;
        /// <summary>
        /// Read once, when BinReader's static fields are first initialized; later changes to
        /// AndroidResource.AndroidIMEI are not seen here.
        /// </summary>
        private static readonly string phone = AndroidResource.AndroidIMEI;
        private static readonly string lfk;
        private static readonly string[] keyArray;
        private static readonly string[] ivArray;

        private static readonly object locker = new object();

        private static BinReader instance;


        /// <summary>
        /// byte[] is blittable, so each array is pinned and passed as a pointer, and whatever the
        /// native code writes into res and key is visible to the caller afterwards; the caller must
        /// size both arrays in advance, and len gives the number of bytes in data.
        /// </summary>
        [DllImport("Codes/ndMedia.dll", CallingConvention = CallingConvention.Cdecl)]  //导入DLL方法
        //获取res文件中的key 与 values(其格式为 "key02=09=23423")
        public static extern Int32 GetndImageInfo(byte[] data, uint len, byte[] res, byte[] key);

        private string path = string.Empty;

        private string iTemp = string.Empty;
        private string currentId = string.Empty;

        private Dictionary<string, binData> dataDic = new Dictionary<string, binData>();


        private Dictionary<string, string> prepostDic = new Dictionary<string, string>();

        private Dictionary<string, string> connDic = new Dictionary<string, string>();

        /// <summary>
        /// The private constructor leaves instance as the only way to hold a BinReader; Release
        /// drops that static reference, but objects already handed out go on working.
        /// </summary>
        private BinReader()
        {

        }

        public static void Release()
        {
            instance = null;
        }


        /// <summary>
        /// binData and its nested count classes are all Serializable, so a BinaryFormatter can
        /// persist the whole object graph, both dictionaries and the filter list included.
        /// </summary>
        [Serializable]
        private class binData
        {
            internal int key;
            internal string Id = string.Empty;
            internal string url = string.Empty;

            internal binData(string id, int key)
            {
                this.Id = id;
                this.key = key;
            }

            [Serializable]
            private class iCount
            {
                public int count;
                public string name = "";
                public string ver = "";
                public string date = "";
                public int usetime;
                public string source = "";
            }

            [Serializable]
            private class pCount
            {
                public int count;
                public string name = "";
                public string date = "";
            }

            private Dictionary<string, iCount> iDic = new Dictionary<string, iCount>();

            /// <summary>
            /// iLength is the number of entries in iDic, and pLenth below is the number in pDic.
            /// </summary>
            internal int iLength
            {
                get
                {
                    return iDic.Count;
                }
            }


            private Dictionary<string, pCount> pDic = new Dictionary<string, pCount>();

            internal int pLenth
            {
                get
                {
                    return pDic.Count;
                }
            }

            private List<string> filterList = new List<string>();
        }
    }

    public sealed class FunctionDic : Dictionary<string, string>
    {
        /// <summary>
        /// Declared with new, so it hides the base indexer and is used only when the object is
        /// typed as FunctionDic; through a Dictionary&lt;string,string&gt; reference, a missing key
        /// throws KeyNotFoundException instead. Examples: a null or empty key gives ""; "A" mapped
        /// to "B" gives "B"; "A" missing or mapped to "" gives "A". There is no setter here, so
        /// entries are added through the base Add or the base indexer.
        /// </summary>
        public new string this[string key]
        {
            get
            {
                if (!string.IsNullOrEmpty(key))
                {
                    string value;
                    //进行映射转换
                    return this.TryGetValue(key, out value) && !string.IsNullOrEmpty(value) ? value : key;
                }
                return string.Empty;
            }
        }
    }

    /// <summary>
    /// PCSuiteFunctionDic is static readonly, so the reference never changes but its contents can
    /// be modified by any caller, and the Dictionary does no locking of its own.
    /// </summary>
    public sealed class FunctionMapping
    {
        /// <summary>
        /// 找到关键字对应的客户端里面的唯一Key值，如果没有，则返回原来的Key值
        /// </summary>
        public static readonly FunctionDic PCSuiteFunctionDic = new FunctionDic();
    }

}
