/*
 * Moves from payment information to order verification by pushing a new VerifyOrderPage onto the
 * main navigation stack.
 */
using Mobile.Models;
using Mobile.Views;
using System.Threading.Tasks;

namespace Mobile.ViewModels
{
    public class PaymentInformationPageViewModel : BaseViewModel
    {
        public async Task GetPayment(Payment payment)
        {
            await App.MainNavgation.PushAsync(new VerifyOrderPage());
        }

        public PaymentInformationPageViewModel()
        {
        }
    }
}
