namespace Mobile.Views
{
    /// <summary>
    /// What the chosen photos are for: a new product, replacing the photo being edited, a
    /// multi-surface product's placeholder, or an upload to the photo centre.
    /// </summary>
    public enum ChoosePhotoActions
    {
        ProductEdit,
        ChooseOtherPhoto,
        ChoosePhotosForMultiSurfaceProduct,
        UploadToPhotoCenter
    }
}
