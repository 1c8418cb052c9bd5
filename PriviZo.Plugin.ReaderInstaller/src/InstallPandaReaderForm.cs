/*
 * Holds download settings and state for the reader installer form: the source URL comes from the
 * PRIVIZO_READER_URL environment variable when set, otherwise a fixed default.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using PriviZo.Plugin.NetCommunity;

namespace PriviZo.Plugin
{
    /// <summary>
    /// 熊猫读书java
    /// </summary>
    public partial class InstallPandaReaderForm : Form
    {
        //源网站
        private string UrlDown = Environment.GetEnvironmentVariable("PRIVIZO_READER_URL") ?? "http://downloads.example/stgame/jse/ReaderforPlugin.rar";
        /// <summary>
        /// The jar and version paths below sit under this folder, so change all three together.
        /// </summary>
        public static string ND91PLayer = @"/data/jsnd08/ndde/ndgame/ReaderforPlugin";
        public static string ND91PLayerAPK = @"/data/jsnd08/ndde/ndgame/ReaderforPlugin/ReaderforPlugin.jar";
        public static string ND91PLayer_VERSION = @"/data/jsnd08/ndde/ndgame/ReaderforPlugin/ReaderforPlugin.Version";

        private BackgroundWorker worker;
        private BackgroundWorker worker_Theme;

       bool blnDowning = false;
       bool cancel = false;
    }
}
