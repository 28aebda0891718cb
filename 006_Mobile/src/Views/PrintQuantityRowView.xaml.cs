/*
 * Fills a row of print-quantity controls whenever the view gets a new binding context. If that
 * context is a GlobalQuantityRow, the view drops its old controls and adds one
 * CartPrintGlobalQuantity per product in the row's CurrentSizesDisplayed list. Each control is
 * bound to its product, labelled for accessibility and placed in its own grid column of row 0.
 */
using Bradetec.Libraries.Common.Models.Product;
using Mobile.Models;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Mobile.Localization.Resx;

namespace Mobile.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class PrintQuantityRowView : ContentView
	{
        public PrintQuantityRowView()
		{
			InitializeComponent();
		}

       

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            // Any other context, including null, fails this cast and leaves the existing controls
            // in place.
            var quantityRow = this.BindingContext as GlobalQuantityRow;

            if (quantityRow != null)
            {
                // Clearing first stops controls from an earlier row from piling up when the view
                // is rebound.
                GlobalSizeContainer.Children.Clear();

                List<Product> ProductsInRow = quantityRow.CurrentSizesDisplayed;

                int i = 0;
                foreach (Product product in ProductsInRow)
                {
                    var cartPrintGlobalQuantity = new CartPrintGlobalQuantity(product)
                    {
                        IsVisible = true,
                        BindingContext = product,
                    };

                    //Name for accessibility
                    cartPrintGlobalQuantity.SetValue(AutomationProperties.NameProperty, AppResources.PrintSize + product);

                    //HelpText for accessibility
                    cartPrintGlobalQuantity.SetValue(AutomationProperties.HelpTextProperty, AppResources.PrintQuantity + product);
                    
                    GlobalSizeContainer.Children.Add(cartPrintGlobalQuantity);

                    // Columns follow list order, so the third product lands in column 2.
                    Grid.SetColumn(cartPrintGlobalQuantity, i);
                    Grid.SetRow(cartPrintGlobalQuantity, 0);

                    i++;
                }
            }
            
        }
    }
}
