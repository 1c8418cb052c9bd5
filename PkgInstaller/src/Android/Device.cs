namespace PkgInstaller.Android
{
    /// <summary>
    /// One phone, named by its adb serial; each call runs adb -s DeviceId.
    /// </summary>
    public class Device
    {
        private string deviceId;

        public Device(string deviceId)
        {
            this.deviceId = deviceId;
        }

        public string DeviceId
        {
            get { return deviceId; }
        }

        /// <summary>
        /// Runs adb -s DeviceId with these arguments and returns what it printed.
        /// </summary>
        public string Run(params string[] args)
        {
            int exitCode;
            return Adb(out exitCode, args);
        }

        /// <summary>
        /// Copies a local file onto the phone (adb push); a remote path ending in / is a folder.
        /// </summary>
        public TransferResult Push(string localPath, string remotePath)
        {
            int exitCode;
            Adb(out exitCode, "push", localPath, remotePath);
            return exitCode == 0 ? TransferResult.Success : TransferResult.Fail;
        }

        /// <summary>
        /// Copies a file from the phone to a local path or into a local folder (adb pull).
        /// </summary>
        public TransferResult Pull(string remotePath, string localPath)
        {
            int exitCode;
            Adb(out exitCode, "pull", remotePath, localPath);
            return exitCode == 0 ? TransferResult.Success : TransferResult.Fail;
        }

        private string Adb(out int exitCode, params string[] args)
        {
            string[] line = new string[args.Length + 2];
            line[0] = "-s";
            line[1] = deviceId;
            args.CopyTo(line, 2);
            return AndroidImplement.Execute("adb", line, out exitCode);
        }
    }

    /// <summary>
    /// A phone adb lists as ready, by USB or over Wi-Fi once connected.
    /// </summary>
    public class USBDevice : Device
    {
        public USBDevice(string deviceId)
            : base(deviceId)
        {
        }
    }
}
