using System;
using System.Windows.Forms;

namespace PkgInstaller
{
    public partial class ApkManager
    {
        /// <summary>
        /// The action word names a member of Action (VIEW, INSTALL, UNINSTALL); any other word opens nothing.
        /// </summary>
        internal static void SwichToDo(string action, string file)
        {
            if (Enum.IsDefined(typeof(Action), action))
                using (NkgInfoForm form = new NkgInfoForm(file, (Action)Enum.Parse(typeof(Action), action)))
                    Application.Run(form);
        }
    }
}
