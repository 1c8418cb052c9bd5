/*
 * Runs a one-time startup the first time NotesServer is used, and numbers the note operations.
 */
using PriviZo;
using PriviZo.Plugin;

namespace PriviZo.Plugin
{
    /// <summary>
    /// 服务器
    /// </summary>
    public class NotesServer
    {
        static NotesServer()
        {
            ndUtility.ndInitlize.Startup();
        }
    }
    public enum NoteOperation
    {
        /// <summary>
        /// Numbering starts at 1 and later members count up from it, so EditNote is 6.
        /// </summary>
        QueryAllNote=1,
        QueryNoteHeaders,
        QueryNoteContext,
        AddNote,
        DeleteNotes,
        EditNote
    }
}
