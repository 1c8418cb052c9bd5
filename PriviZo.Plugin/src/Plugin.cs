namespace PriviZo.Plugin
{
    enum FileAction
    {
        /// <summary>
        /// Numbering starts at 1, so a zero-initialized FileAction matches no named member.
        /// </summary>
        PushFile = 1,
        PullFile,
    }

    enum ShellAction
    {
        ExecShell = 1,
    }
    public enum WizardStep
    {
        /// <summary>
        /// Because None is -1, default(WizardStep) is InitDriver, not None.
        /// </summary>
        None = -1,              //!User only mode
        InitDriver = 0,         //!Check whether the drive is loaded
        /// <summary>
        /// Later members are numbered by declaration order, so inserting or reordering one shifts
        /// every number after it.
        /// </summary>
        InitDeamon,             //!Check whether the daemon is running

        InstallDriver,          //!Installation driver, the drive is not installed
        InstallDeamon,          //!Installing the daemon, no daemon is working

        SetName,                //!Initial machine status, user name settings page
        UserLoad,               //!Initial machine status, user name setting is complete, but no other user virtual machine is running

        DriverFail,             //!Load driver failed
        DeamonFail,             //!Daemon failed to start
        OnlySetName,            //!Black page, the first user name
        OnlyUserLoad,           //!Black page, the user logged in directly, and other users were running virtual machines.
        DownLoadDriver,         //!Download the driver
        DownLoadFail,           //!Download driver failed
        StartDeamonFail,        //!Start deamon failed
    }
}
