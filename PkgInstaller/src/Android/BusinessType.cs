/*
 * Service categories a channel is opened for; IChannelManager.CreateChannel has overloads for this
 * enum and for int, and here SYSTEM is 0 and PUSHFILE is 19.
 */
namespace PkgInstaller.Android
{
    public enum BusinessType
    {
        SYSTEM,
        CONTACT,
        SMS,
        PHOTOS,
        TODOLIST,
        BOOKMARK,
        CALENDAR,
        MEDIA,
        CALLS,
        EMAIL,
        NOTE,
        SETTING,
        APPLICATION,
        ALARM,
        SYSINFO,
        THEME,
        DEAMONMANAGER,
        SHELL, 
        FILETRANSFER, 
        PUSHFILE
    }
}
