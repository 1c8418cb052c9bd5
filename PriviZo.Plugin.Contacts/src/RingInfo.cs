/*
 * Pairs a display name with a URI. ToString returns the display name, so list controls show it.
 */
using System;

namespace PriviZo.Plugin
{
    internal class RingInfo
    {
        private string displayName;
        private string uri;
        
        /// <summary>
        /// Leaves both fields null until they are set through the properties.
        /// </summary>
        internal RingInfo(){

        }
        internal RingInfo(string display,string uri):this()
        {
            this.displayName = display;
            this.uri = uri;
        }
        public string Uri
        {
            set { uri= value; }
            get { return uri; }
        }

        public string DisplayName
        {
            set { displayName = value; }
            get { return displayName; }
        }
        public override string ToString()
        {
            return this.displayName;
        }
    }
}
