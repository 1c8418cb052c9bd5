namespace PriviZo.Plugin
{
    using System;

    internal partial class PropertyGridSite
    {
        /// <summary>
        /// Services come from the editor's provider; the flag stops a provider that asks this site
        /// back from recursing.
        /// </summary>
        public object GetService(Type t){
            if (!inGetService && sp != null){
                try{
                    inGetService = true;
                    return sp.GetService(t);
                }
                finally{
                    inGetService = false;
                }
            }
            return null;
        }
    }
}
