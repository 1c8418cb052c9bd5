/*
 * Carries one command string as event data, exposed read-only through Command.
 */
using System;

namespace IWebCmdListen
{
    public class WebCmdEventArgs : EventArgs
    {
        private string cmd;

        /// <summary>
        /// Runs once, before the first instance is created, so Startup precedes every command.
        /// </summary>
        static WebCmdEventArgs()
        {
            ndUtility.ndInitlize.Startup();
        }

        public WebCmdEventArgs(string cmd)
        {
            this.cmd = cmd;
        }

        public string Command { get { return cmd; } }
    }
}
