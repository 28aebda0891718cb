/*
 * Collects a card name and number on a page bound to a fresh view model, then on review copies
 * those entry values into a Payment and hands it to the view model's GetPayment.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Mobile.Helpers;
using Mobile.Models;
using Mobile.ViewModels;

namespace Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PaymentInformationPage : ContentPage
    {
        PaymentInformationPageViewModel vm;

        public PaymentInformationPage()
        {
            InitializeComponent();

            // Runs after InitializeComponent because CartToolbarItem is only created when the XAML
            // loads.
            this.SetupCartIcon(CartToolbarItem);

            vm = new PaymentInformationPageViewModel();
            BindingContext = vm;
        }

        public async void OnReview(object o, EventArgs e)
        {
            // Entry text is copied as typed, without checks.
            Payment payment = new Payment();
            payment.CreditCardName = CardName.Text;
            payment.CreditCardNumber = CardNumber.Text;

            await vm.GetPayment(payment);
        }
    }
}
