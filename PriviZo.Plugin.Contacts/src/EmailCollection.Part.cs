using System.Collections;
using System.Collections.Generic;

namespace PriviZo.Plugin
{
    public partial class EmailCollection
    {
        private List<Email> _emails;

        public IEnumerator GetEnumerator()
        {
            // This is the list's own enumerator, so changing _emails during a foreach throws
            // InvalidOperationException.
            return _emails.GetEnumerator();
        }
    }
}
