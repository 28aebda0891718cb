/*
 * Built once, in the constructor. It asks each product type in ProductTypes for its banner path
 * for the app's culture name. The non-blank paths go to a cyclical PanCardView carousel, and later
 * changes to ProductTypes or the culture do not reach this list.
 */
using System.Collections.Generic;
using System.Linq;
using Bradetec.Libraries.Common.Models.Extensions;
using Bradetec.Libraries.Common.Models.Product;
using Mobile.ViewModels;
using Xamarin.Forms;

namespace Mobile.Controls
{
    /// <summary>
    /// The home page carousel: the banner image of each product type that has one, swiped through
    /// in a cycle.
    /// </summary>
    public class CarouselLayout : ContentView
    {
        public CarouselLayout(AppLandingPageViewModel viewModel)
        {
            var banners = new List<string>();
            foreach (var productType in viewModel.ProductTypes)
            {
                var banner = productType.Images.GetProductImagePath(ProductImageType.Banner, App.CultureInfo.Name);
                // Types without a banner are skipped, so the carousel can hold fewer cards than
                // types, or none.
                if (!string.IsNullOrWhiteSpace(banner))
                    banners.Add(banner);
            }

            Content = new PanCardView.CarouselView
            {
                IsCyclical = true,
                ItemsSource = banners,
                ItemTemplate = new DataTemplate(() =>
                {
                    var image = new Image { Aspect = Aspect.AspectFill };
                    // The path string itself is bound as the image Source.
                    image.SetBinding(Image.SourceProperty, ".");
                    return image;
                })
            };
        }
    }
}
