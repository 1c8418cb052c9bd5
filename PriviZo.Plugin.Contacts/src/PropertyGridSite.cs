namespace PriviZo.Plugin
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Windows.Forms.Design;

	internal partial class PropertyGridSite: ISite, IServiceProvider{
       private IComponent comp;       
       private bool inGetService = false;

       private IServiceProvider sp;

       /// <summary>
       /// Creates a new PropertyGridSite
       /// </summary>
       public PropertyGridSite(IServiceProvider sp, IComponent comp){
         this.sp=sp;
         this.comp=comp;
       }

       /// <summary>
       /// Retrieves the associated component.
       /// </summary>
       public IComponent Component{
         get{return this.comp;}
       }

       /// <summary>
       /// Retrieves the associated container.  Limited support in property
       /// browser for IContainer, we will just return null.
       /// </summary>
       public IContainer Container{
         // With no container, the site cannot be used to reach sibling components.
         get{return null;}
       }

       /// <summary>
       /// Handy flag for designers to determine current mode.
       /// </summary>
       public bool DesignMode{
         // Always false, so designers treat the component as being at run time.
         get{return false;}
       }

       /// <summary>
       /// The component's name.  We don't store the name, we always just return
       /// null.
       /// </summary>
       public string Name{
         get {return null;}
         // Assignments are ignored, so Name stays null.
         set {}
       }
    }
}
