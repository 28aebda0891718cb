/*
 * Shows the cart's shipping options as buttons and keeps the cart's chosen option in step with the
 * highlighted button. SetupButtons goes through the keys of the current cart's ShippingCosts and
 * finds the button in ShippingOptionsGroup named after each key. It binds that option to the
 * button, writes the caption, shows the button and then selects the first one it found. A click
 * raises ShippingOptionButtonClicked with the bound option and stores the choice on the shared
 * App.CartLandingPage.CurrentCart. It then restyles the buttons so only the clicked one looks
 * selected.
 */
using System;
using Mobile.Controls;
using Bradetec.Libraries.Common.Models.Shipping;
using Mobile.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Bradetec.Libraries.Common.Models.Extensions;

namespace Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OrderShippingOptionsView : ContentView
    {
        public delegate void ShippingOptionButtonClickedDelegate(ShippingCostAndTime shippingCostAndTime);
        public ShippingOptionButtonClickedDelegate ShippingOptionButtonClicked;
        public Label MinTimeLbl { get; set; }
        public Label MaxTimeLbl { get; set; }
        public Label MaxLbl { get; set; }
        public Label MinLbl { get; set; }
        /// <summary>
        /// Read from application resources when the view is created; it fills the selected button
        /// and colours the text of unselected ones.
        /// </summary>
        private readonly Color _buttonColor = (Color)Application.Current.Resources["ColorPrimary"];

        public OrderShippingOptionsView()
		{
			InitializeComponent();
        }

        void ShippingButton_Clicked(object sender, EventArgs e)
        {
            var button = (Xamarin.Forms.Button)sender;

            // A button without a bound option skips the delegate but still goes through
            // SetCartShipping.
            if (button.BindingContext is ShippingCostAndTime)
            {
                ShippingOptionButtonClicked?.Invoke(button.BindingContext as ShippingCostAndTime);
            }

            SetCartShipping(button);
        }
       
        void SetButtonLook(Button btn, bool selected = false)
        {
            if (selected)
            {
                btn.BackgroundColor = _buttonColor;
                btn.TextColor = Color.White;
            }
            else
            {
                btn.BackgroundColor = Color.Transparent;
                btn.TextColor = _buttonColor;
            }
        }

        void SetCartShipping(Button btn)
        {
            // SetupButtons passes null when no cart key matches a named button, so the cart is
            // left unchanged.
            if (btn == null) return;
            var cart = App.CartLandingPage.CurrentCart;
            var sc = btn.BindingContext as ShippingCostAndTime;
            // The button's StyleId is stored together with its bound option.
            cart.SetShippingInformation(btn.StyleId, sc);
            
            foreach (var shipName in cart.ShippingCosts.Keys)
            {
                var btnN = ShippingOptionsGroup.FindByName<Button>(shipName);

                if (null != btnN)
                {
                    // Reference equality picks the clicked button; buttons not named after a cart
                    // key keep their look.
                    SetButtonLook(btnN, btn == btnN);
                }
            }
        }
     
        string GetButtonCaption(ShippingCostAndTime sc)
        {
            var title = sc.GetTitle(App.TenantContext.Culture.Name);
            var cost = GetLocalizedShippingCost(sc.Cost);
            return title + Environment.NewLine + cost;
        }
      
        string GetLocalizedShippingCost(double cost)
        {
            // Exactly 0.0 shows the localized free text; 4.5 becomes decimal 4.5 and goes through
            // the tenant's price formatting.
            return cost == 0.0 ?
                Localization.Resx.AppResources.Free :
                App.TenantContext.FormatPrice((decimal)cost);
        }

        internal void SetupButtons()
        {
            var cart = App.CartLandingPage.CurrentCart;
            Button firstButton = null;

            foreach (var name in cart.ShippingCosts.Keys)
            {
                var btn = ShippingOptionsGroup.FindByName<Button>(name);
                if (null != btn)
                {
                    var sc = cart.ShippingCosts[name];
                    btn.BindingContext = sc;
                    btn.Text = GetButtonCaption(sc);
                    btn.IsVisible = true;

                    // The first matching button in key enumeration order becomes the default
                    // selection.
                    if (null == firstButton)
                        firstButton = btn;
                }
            }

            SetCartShipping(firstButton);
        }
    }
}
