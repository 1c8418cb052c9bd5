using System;

namespace PkgInstaller.Android
{
    // Types the IChannel / IStreamData contracts name in their signatures; nothing here implements a channel.
    public class ByteReader
    {
    }

    public class ByteWriter
    {
    }

    public class NotifyEventArgs : EventArgs
    {
    }

    public class ProgressReportedEventArgs : EventArgs
    {
    }

    public class ChannelException : Exception
    {
    }
}
