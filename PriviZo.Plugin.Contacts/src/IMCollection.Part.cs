using System.Collections;
using System.Collections.Generic;

namespace PriviZo.Plugin
{
    public partial class IMCollection
    {
        private List<IM> _ims;

        public IEnumerator GetEnumerator()
        {
            // This is the list's own enumerator, so changing _ims during a foreach throws.
            return _ims.GetEnumerator();
        }
    }
}
