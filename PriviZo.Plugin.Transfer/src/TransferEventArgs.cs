using System;

namespace PriviZo.Plugin
{
    /// <summary>
    /// Neither type adds members; handlers get only the sender.
    /// </summary>
    public class TransferProgressEventArgs : EventArgs
    {
    }

    public class TransferFileExistsEventArgs : EventArgs
    {
    }
}
