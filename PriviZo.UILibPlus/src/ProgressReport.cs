/*
 * Declares the contract for an operation that raises progress events, can report whether it is
 * cancelable, and exposes a final result.
 */
using System;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using Microsoft.Win32;

namespace PriviZo.UILibPlus
{
    public interface IProgressReporter
    {
        ReporterResult ReporterResult { get; }

        bool Cancelable { get; }

        event EventHandler<ProgressReportEventArgs> ReportProgress;

        void BeforeRun();

        void Run();

        void Over();

        void Cancel();
    }

    public enum ReporterResult
    { 
       /// <summary>
       /// As the first member, Unknown is the enum's default value.
       /// </summary>
       Unknown,
       Finished,
       Canceled,
       Failed
    }
}
