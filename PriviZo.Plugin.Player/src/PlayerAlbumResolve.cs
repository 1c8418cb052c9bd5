/*
 * Keeps a list of PlayerAlbum results, a Plist, a fixed Vlist folder path and an isDownHistory
 * flag, which ReDown sets back to false.
 */
using System.Collections.Generic;
namespace PriviZo.Plugin
{
    public class PlayerAlbumResolve
    {
        private bool isDownHistory = false;
        private List<PlayerAlbum> playerAlbumList = null;

        private static string vlistPath = "/sdcard/91Player/Vlist";

        public List<PlayerAlbum> PlayerAlbumList
        {
            get { return playerAlbumList; }
        }
        private Plist mPlist;

        public void ReDown()
        {
            isDownHistory = false;
        }
    }
}
