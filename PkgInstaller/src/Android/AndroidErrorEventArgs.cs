/*
 * Event data holding an integer error code and a disconnect flag, both fixed at construction.
 */
using System;

namespace PkgInstaller.Android
{
    public class AndroidErrorEventArgs : EventArgs
    {
        private int errorCode;

        /// <summary>
        /// Leaves the disconnect flag false.
        /// </summary>
        public AndroidErrorEventArgs(int errorCode)
            : this(errorCode, false)
        {
        }

        private bool disConnect = false;

        public AndroidErrorEventArgs(int errorCode, bool disConnect)
        {
            this.errorCode = errorCode;
            this.disConnect = disConnect;
        }

        public int ErrorCode
        {
            get { return errorCode; }
        }

        public bool Disconnect
        {
            get { return disConnect; }
        }
    }
}
