using System.Collections;
using System.Collections.Generic;

namespace PriviZo.Plugin
{
    public partial class PhoneCollection
    {
        private List<PhoneInfo> _phones;

        public IEnumerator GetEnumerator()
        {
            // This is the list's own enumerator, so changing _phones during a foreach throws.
            return _phones.GetEnumerator();
        }
    }
}
