namespace PkgInstaller.Android
{
    /// <summary>
    /// The shell of one phone (adb shell).
    /// </summary>
    public class Shell
    {
        private Device device;

        private Shell(Device device)
        {
            this.device = device;
        }

        public static Shell CreateShell(Device device)
        {
            return new Shell(device);
        }

        /// <summary>
        /// Runs one command line in the phone's shell and returns what it printed.
        /// </summary>
        public string Execute(string command)
        {
            return device.Run("shell", command);
        }
    }
}
