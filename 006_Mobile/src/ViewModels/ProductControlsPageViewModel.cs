/*
 * Supplies the localized labels for the product editing controls; each label is read from the
 * resources when the instance is created and can be replaced afterwards.
 */
using Bradetec.Libraries.Common.Models.Content;
using Mobile.Services.Content;
using Mobile.Localization.Resx;

namespace Mobile.ViewModels
{
    internal class ProductControlsPageViewModel
    {
        public string SizeControl { get; set; } = AppResources.SizeControl;
        public string ReplaceControl { get; set; } = AppResources.ReplaceControl;
        public string RotateControl { get; set; } = AppResources.RotateControl;
        public string OrientationControl { get; set; } = AppResources.OrientationControl;
        public string ColorControl { get; set; } =  AppResources.WrapColorControl;

        public ProductControlsPageViewModel()
        {
           
        }
    }
}
