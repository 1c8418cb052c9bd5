/*
 * A ListBox that makes RefreshItem public and can look up a PropertyGrid two levels up its parent
 * chain.
 */
namespace PriviZo.Plugin
{
	using System.Windows.Forms;

	internal class FilterListBox : System.Windows.Forms.ListBox{
	
		PropertyGrid grid = null;
		Message lastKeyDown;
		
	    /// <summary>
	    /// Refreshes the given item
	    /// </summary>
	    public new void RefreshItem(int index){
	        base.RefreshItem(index);
	    }
	    
        /// <summary>
        /// Returns null when either parent is missing or when the grandparent is not a
        /// PropertyGrid.
        /// </summary>
        private PropertyGrid PropertyGrid{
            get{
                if (this.Parent != null && this.Parent.Parent != null){
                    return this.Parent.Parent as PropertyGrid;
                }
                
                return null;
            }
        }
	}
}
