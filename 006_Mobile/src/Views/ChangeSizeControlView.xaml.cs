using System;
using AiForms.Effects;
using Bradetec.Libraries.Common.Models.Product;
using Mobile.Models;
using MvvmHelpers;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Mobile.Views
{
    /* <Summary>View model object for page binding</Summary>*/
    public class ProductSelect : ObservableObject
    {
        ///<Summary>Product object provided from products list to adjust display and ultimately add to cart</Summary>
        public Bradetec.Libraries.Common.Models.Product.Product product { get; set; }

        /* <Summary>True if selected, false if not*/
        public bool isSelected
        {
            get => _isSelected;
            set => SetProperty(ref _isSelected, value);
        }
        private bool _isSelected = false;
    }

    [XamlCompilation(XamlCompilationOptions.Compile)]
    ///<Summary>Xamarin.Forms UserControl which has all controls for product display and interaction.</Summary>
    public partial class ChangeSizeControlView : ContentView
    {
        ///<Summary>Constructor for ChangeSizeControlView user control</Summary>
        public ChangeSizeControlView()
        {
            InitializeComponent();
        }

        /*<Summary>Sets up components with size and price values</Summary>*/
        internal void SetProduct(ProductSelect ps, int nProductCount)
        {
            // The radio button binds TwoWay to isSelected, so tapping it writes back into ps. ps
            // and ps.product must be non-null.
            BindingContext = ps;
            SizeLabel.Text = ps.product.GetDescription("ShortDescription", App.CultureInfo.Name);
            
            // Mugs get no price, and PriceLabel keeps its previous text.
            if(!ps.product.Type.Name.Equals(Bradetec.Libraries.Common.Models.Product.ProductType.Mug))
            {
                PriceLabel.Text = MobileCart.GetUnitPriceString(ps.product, false);
                SizeLabel.TabIndex += 1;
            }
            sizeRadioButton.SetValue(AutomationProperties.HelpTextProperty, SizeLabel.Text + Localization.Resx.AppResources.VoiceoverButton + Localization.Resx.AppResources.VoiceoverRadio);

            // This applies only for 5 or 6 products, and the tile widens from 70 to 90. For a
            // non-mug, SizeLabel.TabIndex rises by 2 in total.
            if (nProductCount <= 6 && nProductCount > 4){
                MainLayout.WidthRequest = 90;
                // Size "Large" with price "$3.00" gives
                // "ChangeSizeControl-RadioButtonLarge-$3.00".
                MainLayout.SetValue(AutomationProperties.HelpTextProperty, "ChangeSizeControl-RadioButton" + SizeLabel.Text + "-" + PriceLabel.Text);
                SizeLabel.TabIndex += 1;
            }
        }
    }
}
