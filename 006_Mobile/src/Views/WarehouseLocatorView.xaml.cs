/*
 * Builds a store-search panel that creates and binds its own view model: pressing Enter in the
 * address entry runs the view model's search command, and tapping a store row marks that store as
 * the only selected one.
 */
using System;
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Mobile.Models;
using Mobile.Controls;
using Mobile.Services.Cart;
using Mobile.ViewModels;

namespace Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WarehouseLocatorView : ContentView
    {
        public WarehouseLocatorView()
        {
            InitializeComponent();
            var vm = new WarehouseLocatorViewModel();
            BindingContext = vm;

            vm.IsNotBusy = false;

            // call the GetStores command when the search address is completed
            Address.Completed += (s, e) =>
            {
                // The command receives the entry's text as it is when editing completes.
                vm.GetStoresByAddressCommand.Execute(Address.Text);
            };
        }

        /// <summary>
        /// Resolved from the app container at construction, before the constructor body runs.
        /// </summary>
        private readonly ICartService _cartService = App.Container.GetInstance<ICartService>();

        MobileStore _selectedStore;

        public Entry StoreLocatorEntryField
        {
            get { return Address; }
        }

        public AccordianStackLayout ListViewWarehouse
        {
            get { return WarehouseList; }
        }

        /// <summary>
        /// Returns the same Address entry as StoreLocatorEntryField.
        /// </summary>
        public Entry AddressEntry => Address;

        private void WarehouseTapped(object sender, EventArgs e)
        {
            var tappedView = sender as StackLayout;
            var store = tappedView.BindingContext as MobileStore;

            var vm = this.BindingContext as WarehouseLocatorViewModel;

            // Clearing every store first means at most one store stays selected after the tap.
            foreach (var s in vm.Stores)
            {
                if (s.Selected)
                    s.Selected = false;
            }

            store.Selected = true;
        }
    }
}
