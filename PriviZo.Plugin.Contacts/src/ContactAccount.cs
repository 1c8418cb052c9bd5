namespace PriviZo.Plugin
{
    /// <summary>
    /// 联系人帐户(如Google帐户)，由帐户名和帐户类型确定
    /// </summary>
    public class ContactAccount
    {
        private string _name;
        private string _type;

        /// <summary>
        /// Neither value is checked, so a null or empty name or type is kept as given.
        /// </summary>
        public ContactAccount(string name, string type)
        {
            _name = name;
            _type = type;
        }

        /// <summary>
        /// 帐户名
        /// </summary>
        public string Name
        {
            get { return _name; }
        }

        /// <summary>
        /// 帐户类型
        /// </summary>
        public string Type
        {
            get { return _type; }
        }
    }
}
