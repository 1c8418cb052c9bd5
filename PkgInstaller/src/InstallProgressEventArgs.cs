/*
 * Event data carrying one text line, used for both the status and the progress messages of install
 * and uninstall.
 */
using System;

namespace PkgInstaller {
    class InstallProgressEventArgs : EventArgs {
        private string description;

        public InstallProgressEventArgs(string description) {
            this.description = description;
        }

        public string Description {
            get { return description; }
        }
    }
}
