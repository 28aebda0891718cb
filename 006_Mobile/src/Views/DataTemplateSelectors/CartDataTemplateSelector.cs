/*
 * Picks the view template for each cart list item from its runtime type, and for MobilePrint items
 * also from its product type. All nine templates are built once in the constructor, and each call
 * returns one of those shared instances. Item types are tested only after the item is known to be
 * a CartCell. Any other item, or a CartCell of a type not listed, throws ArgumentException.
 */
using System;
using Bradetec.Libraries.Common.Models.Extensions;
using Bradetec.Libraries.Common.Models.Product;
using Mobile.Models;
using Xamarin.Forms;

namespace Mobile.Views.DataTemplateSelectors
{
    class CartDataTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// Each field wraps one view type, so repeated calls for items of the same kind get the
        /// same DataTemplate instance.
        /// </summary>
        readonly DataTemplate _printTemplate;
        readonly DataTemplate _photobookTemplate;
        readonly DataTemplate _multiSurfaceTemplate;
        readonly DataTemplate _genericTemplate;
        readonly DataTemplate _globalPrintTemplate;
        readonly DataTemplate _printQuantityRow;
        readonly DataTemplate _globalPrintAddRemoveSizeButton;
        readonly DataTemplate _cartHeaderTemplate;
        readonly DataTemplate _cartTopHeaderTemplate;
        public CartDataTemplateSelector()
        {
            _printTemplate = new DataTemplate(typeof(CartSectionPrintView));
            _photobookTemplate = new DataTemplate(typeof(CartSectionPhotobookView));
            _multiSurfaceTemplate = new DataTemplate(typeof(MultiSurfaceProductView));
            _genericTemplate = new DataTemplate(typeof(CartSectionCanvasView));
            _globalPrintTemplate = new DataTemplate(typeof(GlobalPrintSectionView));
            _printQuantityRow = new DataTemplate(typeof(PrintQuantityRowView));
            _globalPrintAddRemoveSizeButton = new DataTemplate(typeof(GlobalPrintAddRemoveCellView));
            _cartHeaderTemplate = new DataTemplate(typeof(CartHeader));
            _cartTopHeaderTemplate = new DataTemplate(typeof(CartTopHeaderView));
        }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            if (item is CartCell)
            {
                // The product type decides the layout: Print, then PhotoBook, then multi-page, and
                // anything else falls through to the generic canvas view.
                if (item is MobilePrint)
                {
                    var mobilePrint = item as MobilePrint;

                    if (mobilePrint.ProductType == ProductType.Print)
                    {
                        return _printTemplate;
                    }
                    else if (mobilePrint.ProductType == ProductType.PhotoBook)
                    {
                        return _photobookTemplate;
                    }
                    else if (mobilePrint.Product.Type.Attributes.IsMultiPage(App.CultureInfo.Name))
                    {
                        return _multiSurfaceTemplate;
                    }
                    else
                    {
                        return _genericTemplate;
                    }
                }
                else if (item is PrintOptions)
                {
                    return _globalPrintTemplate;
                }

                else if (item is CartHeaderItem)
                {
                    return _cartHeaderTemplate;
                }

                else if (item is CartTopHeader)
                {
                    return _cartTopHeaderTemplate;
                }

                else if (item is GlobalQuantityRow)
                {
                    return _printQuantityRow;
                }

                else if (item is GlobalPrintAddRemoveSizeButton)
                {
                    return _globalPrintAddRemoveSizeButton;
                }

                // This is reached when the item is a CartCell but matches none of the subtypes
                // tested above.
                throw new ArgumentException($"No selector could be found for this type of {nameof(CartCell)}");
            }

            // This is reached for null as well, because a null item fails the CartCell type test.
            throw new ArgumentException($"Item is not of compatible type, must be of type {nameof(CartCell)}");
        }
    }
}
