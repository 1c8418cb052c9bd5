/*
 * Lazily creates one shared AccountConfig whose only state is the path of an account config.xml
 * file under the user's Personal folder. The node-name constants below name elements of that file.
 */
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
        /// Created in _instance on first use.
        /// </summary>
        public static AccountConfig Instance
        {
            // The first read builds the instance. Every later read returns that same object.
            get { return _instance ?? (_instance = new AccountConfig()); }
        }

        private string _configPath = string.Empty;

        private AccountConfig()
        {
            // SpecialFolder.Personal is the user's documents folder on Windows, and the relative
            // path is joined beneath it.
            _configPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal),
               @"cynenex Mobile\Android\Account\config.xml");
        }
    }
}
