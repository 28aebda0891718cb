/*
 * A Xamarin.Forms view that turns taps on its two options into commands on the shipping-options
 * view model set as its binding context, removing the cart or switching warehouse.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Mobile.Views.SubViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FulfillmentNotificationView : ContentView
    {
        public FulfillmentNotificationView()
        {
            InitializeComponent();
        }

        #region Gestures

        /// <summary>
        /// The binding context must already be a ShippingOptionsViewModel when either option is
        /// tapped, since both handlers cast it and run its command with no parameter.
        /// </summary>
        void TapGestureRecognizer_Tapped_OptionOne(object sender, EventArgs e) => (this.BindingContext as ViewModels.ShippingOptionsViewModel).RemoveCartCommand.Execute(null);
        void TapGestureRecognizer_Tapped_OptionTwo(object sender, EventArgs e) => (this.BindingContext as ViewModels.ShippingOptionsViewModel).SwitchWarehouseCommand.Execute(null);

        #endregion
    }
}
