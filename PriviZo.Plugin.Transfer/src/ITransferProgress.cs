/*
 * Contract for a transfer that raises progress and file-exists events and is driven through
 * lifecycle methods.
 */
using System;

namespace PriviZo.Plugin
{
    interface ITransferProgress
    {
        event EventHandler<TransferProgressEventArgs> ReportProgress;
        event EventHandler<TransferFileExistsEventArgs> FileExists;

        void Skip();
        void BeforeRun();
        void Run();
        void Over();
        void Cancel();
    }
}
