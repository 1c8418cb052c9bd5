namespace PkgInstaller {
    /// <summary>
    /// One data file of a package: where it lies unpacked, and where on the phone's SD card it goes.
    /// </summary>
    class NPKData {
        public NPKData(string localPath, string remotePath) {
            this.localPath = localPath;
            this.remotePath = remotePath;
        }

        public string LocalPath {
            get { return localPath; }
        }
        private string localPath;

        public string RemotePath {
            get { return remotePath; }
        }
        private string remotePath;
    }
}
