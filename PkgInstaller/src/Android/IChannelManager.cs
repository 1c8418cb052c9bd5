/*
 * Creates channels per business type and, being IDisposable, reports whether it is disposed.
 */
namespace PkgInstaller.Android
{
    using System;

    public interface IChannelManager : IDisposable
    {
        IChannel CreateChannel(BusinessType business);
        IChannel CreateChannel(int business);

        bool IsDisposed { get; }
    }
}
