/*
 * Fills a collection control with the even quantities from 2 to 40 and binds the view to itself.
 */
using System.Collections.Generic;
using System.Linq;

using Mobile.Localization;
using Mobile.ViewModels;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Xamarin.Essentials;
using System;
using System.Security.Cryptography.X509Certificates;
using Mobile.Controls;

namespace Mobile.Views.SubViews
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class QuantityView : ContentView
	{
        public string PriceAndQuantity { get; set; }
        int baseInterval = 25;
        List<int> ItemQuantities = new List<int> { };

        /// <summary>
        /// Doubling 1 through 20 yields 2, 4, …, 40, which is twenty values.
        /// </summary>
        IEnumerable<int> evenQuantities = Enumerable.Range(1, 20).Select(x => x+x);
        
        public QuantityView()
		{			
			InitializeComponent();
            foreach(var item in evenQuantities)
            {
                ItemQuantities.Add(item);
            }
            // This must follow InitializeComponent, which creates the named control.
            MultiSurfaceQuantityCollection.ItemsSource = ItemQuantities;
            // With itself as the context, XAML bindings resolve against PriceAndQuantity.
            this.BindingContext = this;
        }       
    }
}
