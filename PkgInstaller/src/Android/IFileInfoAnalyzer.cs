/*
 * Internal contract that turns a file path into an AndroidFileInfo.
 */
namespace PkgInstaller.Android
{
    interface IFileInfoAnalyzer
    {
        AndroidFileInfo Analyze(string file);
    }
}
