using System;
using System.IO;

namespace PriviZo.Plugin
{
    internal class AccountConfig
    {
        private const string ROOT_NODE = "AccountConfig";
        private const string DEFAULT_ACCOUNT_NODE = "DefaultAccount";
        private const string DEVICE = "Device";
        private const string DEVICE_KEY = "Key";

        private static AccountConfig _instance;

        /// <summary>
        /// A get-only auto property with no initializer, so it stays null; the _instance field is
        /// not used by it.
        /// </summary>
        public static AccountConfig Instance
        {
            get;
        }

        private string _configPath = string.Empty;

        private AccountConfig()
        {
            // The path is under the user's Documents folder and is joined with Path.Combine; the
            // file may not exist yet.
            _configPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal),
               @"cynenex Mobile\Android\Account\config.xml");
        }
    }
}
