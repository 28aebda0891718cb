/*
 * Defines an observable base type for cart list rows, and a header row that shows its product
 * type's title.
 */
using System;
using Bradetec.Libraries.Common.Models.Product;
using Mobile.Localization.Resx;
using Mobile.Models;
using MvvmHelpers;

namespace Mobile.Models
{
    public class CartCell : ObservableObject
    {
        public CartCell()
        {
        }
    }
}

namespace Mobile.Models
{
    public class CartHeaderItem : CartCell
    {
        public Bradetec.Libraries.Common.Models.Product.ProductType Type;
        public string GreetingCardHeader = null;
        /// <summary>
        /// Only null falls back to the product type's singular title, localized for the app's
        /// current culture. An empty GreetingCardHeader is still shown as it is.
        /// </summary>
        public string ProductTitle => GreetingCardHeader != null ? GreetingCardHeader : Type.GetLocalization(nameof(Bradetec.Libraries.Common.Models.Product.ProductType.TitleSingular), App.CultureInfo.Name);

        public CartHeaderItem(ProductType type)
        {
            Type = type;
        }
    }
}
