/*
 * Shows a sign-out list bound to AccountSignoutViewModel; tapping an ImageSourceItem pops this
 * page, passes that item to the view model's HandleSignOut, then clears the list selection.
 */
using System;
using Mobile.ViewModels;
using Mobile.Models;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AccountSignOutPage : ContentPage
    {
        AccountSignoutViewModel _viewModel = null;

        public AccountSignOutPage()
        {
            InitializeComponent();

            Helpers.ViewModel.SetupCartIcon(this, CartToolbarItem);

            _viewModel = new AccountSignoutViewModel();
            BindingContext = _viewModel;
        }

        async void SignOutList_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            var listView = sender as ListView;

            // Returns early unless the sender is a ListView whose selection is an ImageSourceItem,
            // so HandleSignOut never receives null.
            if (listView == null || !(listView.SelectedItem is ImageSourceItem))
                return;

            // Not awaited, so the page starts leaving before sign-out begins.
            Navigation.PopAsync();

            await _viewModel.HandleSignOut(listView.SelectedItem as ImageSourceItem);

            (sender as ListView).SelectedItem = null;
        }
    }
}
