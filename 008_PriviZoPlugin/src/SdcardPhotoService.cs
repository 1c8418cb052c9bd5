namespace PriviZo.Plugin
{
    using ndFramework;
    using ndUtility;
    using ndUtilityPlus;
    using System.Drawing.Imaging;
    using System.Windows.Forms;
    using UILib;
    using UILibPlus;

    /// <summary>
    /// Adds no members; all behaviour comes from ImageServiceBase.
    /// </summary>
    internal class SdcardPhotoService : ImageServiceBase
    {
    }
}
