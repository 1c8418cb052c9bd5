using System.Collections;
using System.Collections.Generic;

namespace PriviZo.Plugin
{
    public partial class OrganizationCollection
    {
        private List<OrganizationInfo> _organizations;

        public IEnumerator GetEnumerator()
        {
            // This is the list's own enumerator, so changing the list during a foreach throws.
            return _organizations.GetEnumerator();
        }
    }
}
