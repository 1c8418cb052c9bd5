using System;
using System.Collections.Generic;
using System.IO;
using PkgInstaller.Android;

namespace PkgInstaller {
    partial class NPKFileInfo {
        private List<NPKItemInfo> items;

        /// <summary>
        /// The package's apps: each .apk at the top of the package, in name order; the folder beside it
        /// with the same name (game.apk, game/) holds its data, pushed to the same path under /sdcard/.
        /// </summary>
        public List<NPKItemInfo> Items {
            get {
                if (items == null) {
                    items = new List<NPKItemInfo>();
                    string[] apks = Directory.GetFiles(TempPath, "*.apk");
                    Array.Sort(apks, StringComparer.Ordinal);
                    foreach (string apk in apks) {
                        AndroidFileInfo info = new ApkAnalyzer().Analyze(apk);
                        if (info == null)
                            continue;
                        NPKItemInfo item = new NPKItemInfo(this);
                        item.Name = Path.GetFileName(apk);
                        item.ApkInfo = new APKInfo { FileName = apk, Icon = info.Icon, Version = info.Version, AppName = info.Label ?? Path.GetFileName(apk), PackageName = info.PackageName };
                        string dataPath = Path.Combine(TempPath, Path.GetFileNameWithoutExtension(apk));
                        if (Directory.Exists(dataPath))
                            foreach (string data in Directory.GetFiles(dataPath, "*", SearchOption.AllDirectories))
                                item.Data.Add(new NPKData(data, "/sdcard/" + data.Substring(dataPath.Length + 1).Replace('\\', '/')));
                        items.Add(item);
                    }
                }
                return items;
            }
        }

        /// <summary>
        /// Removes the unpacked package.
        /// </summary>
        public void Dispose() {
            if (Directory.Exists(tmpPath))
                Directory.Delete(tmpPath, true);
        }
    }
}
