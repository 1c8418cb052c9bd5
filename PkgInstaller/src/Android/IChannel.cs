/*
 * A request-reply channel: callers send IStreamData entities, which serialize themselves, or raw
 * ByteWriter payloads, and get typed entities or ByteReader replies back; events report
 * notifications and progress.
 */
namespace PkgInstaller.Android
{
    using System;

    public interface IChannel
    {
        T QueryEntities<T>(string tableName, string[] columns, string condition, string sort) where T: IStreamData;
        ByteReader QueryEntities(string tableName, string[] columns, string condition, string sort);
        void Execute(IStreamData entity);
        ByteReader Execute(ByteWriter writer);
        /// <summary>
        /// Returns success as a bool and hands any reply back through the ref reader.
        /// </summary>
        bool ExecuteAsync(ByteWriter writer, ref ByteReader reader, AsyncType syncType);
        void ExecuteVoid(ByteWriter writer);
        T Execute<T>(IStreamData entity) where T: IStreamData;

        event EventHandler<NotifyEventArgs> Notify;

        event EventHandler<ProgressReportedEventArgs> RecieveProgress;

        event EventHandler<ProgressReportedEventArgs> SendProgress;

        int TimeOut { get; set; }

        ChannelException LastException { get; }
    }
}
