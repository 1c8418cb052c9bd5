/*
 * Event data whose DoNotBother flag a handler can set to pass a choice back.
 */
using System;

namespace PriviZo.Plugin
{
    public class ConflictEventArgs : EventArgs
    {
        private bool doNotBother;

        public bool DoNotBother
        {
            get { return doNotBother; }
            set { doNotBother = value; }
        }
    }

}
