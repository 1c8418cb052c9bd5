using System.Collections;
using System.Collections.Generic;

namespace PriviZo.Plugin
{
    public partial class AddressCollection
    {
        private List<PostalAddress> _addrs;

        /// <summary>
        /// Yields the postal addresses in list order. _addrs must be set before this is called.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return _addrs.GetEnumerator();
        }
    }
}
