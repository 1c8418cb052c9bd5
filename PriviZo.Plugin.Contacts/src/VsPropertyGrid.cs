/*
 * A PropertyGrid that, when given a service provider offering IUIService, takes its tool strip
 * renderer from that service's Styles under the key VsToolWindowRenderer.
 */
namespace PriviZo.Plugin
{
    using System;
    using System.ComponentModel.Design;
    using System.Drawing.Design;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;

    /// <summary>
    /// A property grid that displays itself with VS-styling.
    /// </summary>
    internal class VsPropertyGrid : PropertyGrid{
    
      public VsPropertyGrid(IServiceProvider serviceProvider): base(){
         if (serviceProvider != null){
             IUIService uiService = serviceProvider.GetService(typeof(IUIService)) as IUIService;
             if (uiService != null){
                    // A direct cast, so a style of any other type throws here.
                    this.ToolStripRenderer = (ToolStripProfessionalRenderer)uiService.Styles["VsToolWindowRenderer"];	
             }
         }
      }
    }
}
