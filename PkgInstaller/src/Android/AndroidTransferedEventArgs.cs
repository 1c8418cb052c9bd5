/*
 * Event data for a file transfer: the local and remote paths, fixed at construction, and its
 * TransferResult.
 */
using System;

namespace PkgInstaller.Android
{
    public class AndroidTransferedEventArgs : EventArgs
    {
        private string localPath;
        private string remotePath;
        private TransferResult result;

        public AndroidTransferedEventArgs(string localPath, string remotePath, TransferResult result)
        {
            this.localPath = localPath;
            this.remotePath = remotePath;
            this.result = result;
        }

        public string LocalPath
        {
            get { return localPath; }
        }

        public string RemotePath
        {
            get { return remotePath; }
        }

        /// <summary>
        /// The only settable member, so any handler can overwrite the result after construction.
        /// </summary>
        public TransferResult Result
        {
            get { return result; }
            set { result = value; }
        }
    }
}
