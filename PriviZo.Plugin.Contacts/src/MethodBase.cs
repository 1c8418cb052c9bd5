using System;
using System.Data;

namespace PriviZo.Plugin
{
    /// <summary>
    /// 联系人数据项的基类，对应通讯录data表中的一行
    /// </summary>
    [Serializable]
    public class MethodBase
    {
        protected int _id;
        protected int _personId;
        protected string _label;
        protected string _newLabel;
        protected bool _isChanged;
        private MethodKind _kind;

        /// <summary>
        /// 数据项的种类
        /// </summary>
        public MethodKind Kind
        {
            get { return _kind; }
            protected set { _kind = value; }
        }

        /// <summary>
        /// data表中的行Id
        /// </summary>
        public int ID
        {
            get { return _id; }
        }

        /// <summary>
        /// 所属原始联系人(raw_contacts)的Id
        /// </summary>
        public int RawContactID
        {
            get { return _personId; }
        }

        /// <summary>
        /// 由data表的一行填充：先是Id，再由子类读取自己的data1..data15
        /// </summary>
        internal void Load(IDataRecord row)
        {
            // Both id columns must hold values, since Convert.ToInt32 throws on DBNull.
            _id = Convert.ToInt32(row["_id"]);
            _personId = Convert.ToInt32(row["raw_contact_id"]);
            // Read comes after the ids are set, so subclasses can already use ID and RawContactID.
            Read(row);
        }

        protected virtual void Read(IDataRecord row)
        {
        }

        /// <summary>
        /// 新建一行时写入data1起的各列；与编辑保存一致，取New*的值
        /// </summary>
        internal virtual object[] GetData()
        {
            // A kind that does not override this writes no data columns.
            return new object[0];
        }

        protected static string Text(IDataRecord row, int n)
        {
            object value = row["data" + n];
            // DBNull becomes an empty string, so fields read through Text start empty, not null.
            return value == DBNull.Value ? string.Empty : Convert.ToString(value);
        }

        protected static int Number(IDataRecord row, int n)
        {
            int value;
            // If TryParse fails, value is 0. For example, "12" gives 12, while "", "abc" and "3.5"
            // all give 0.
            int.TryParse(Text(row, n), out value);
            return value;
        }
    }
}
