using System.ComponentModel;

namespace PriviZo.Plugin
{
    public partial class NdContextMenuStripSkin
    {
        /// <summary>
        /// A change of the item image is a change of this skin.
        /// </summary>
        private void skinImage_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged("ndItemSkinImage");
        }
    }
}
