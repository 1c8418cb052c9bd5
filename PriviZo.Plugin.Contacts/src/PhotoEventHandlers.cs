using System;

namespace PriviZo.UILibrary
{
    /// <summary>
    /// Raised by the add and edit buttons of ContactPhotoView; the handler sets the new Image.
    /// </summary>
    public delegate void EditPhotoHandler(object sender, EventArgs e);

    /// <summary>
    /// Raised by the delete button of ContactPhotoView; the handler clears the Image.
    /// </summary>
    public delegate void DelPhotoHandler(object sender, EventArgs e);

    /// <summary>
    /// Raised after a button handler has changed the photo.
    /// </summary>
    public delegate void PhotoChangedHandler(object sender, EventArgs e);
}
