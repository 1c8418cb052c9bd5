using System.Diagnostics;
using System.Text;

namespace PkgInstaller.Android
{
    /// <summary>
    /// The adb program found on PATH: every word with a phone goes through it.
    /// </summary>
    public class AndroidImplement
    {
        /// <summary>
        /// Runs adb with these arguments and returns what it printed (standard output, then error output).
        /// </summary>
        public string Run(params string[] args)
        {
            int exitCode;
            return Execute("adb", args, out exitCode);
        }

        /// <summary>
        /// adb connect HOST[:PORT] (adb's port is 5555); true once adb reports the phone connected.
        /// </summary>
        public bool Connect(string address)
        {
            string output = Run("connect", address);
            return output.StartsWith("connected to") || output.StartsWith("already connected to");
        }

        internal static string Execute(string program, string[] args, out int exitCode)
        {
            // Each argument is quoted whole; Mono splits the line like a shell, reading \ and " escapes.
            StringBuilder line = new StringBuilder();
            foreach (string arg in args)
                line.Append(" \"").Append(arg.Replace("\\", "\\\\").Replace("\"", "\\\"")).Append('"');
            ProcessStartInfo info = new ProcessStartInfo(program, line.ToString());
            info.UseShellExecute = false;
            info.CreateNoWindow = true;
            info.RedirectStandardOutput = info.RedirectStandardError = true;
            info.StandardOutputEncoding = info.StandardErrorEncoding = Encoding.UTF8;
            using (Process process = Process.Start(info))
            {
                System.Threading.Tasks.Task<string> error = process.StandardError.ReadToEndAsync();
                string output = process.StandardOutput.ReadToEnd() + error.Result;
                process.WaitForExit();
                exitCode = process.ExitCode;
                return output.Replace("\r", "");
            }
        }
    }
}
