/*
 * Shows only the edit controls that the current product type offers, and sends taps on them to the
 * hosting ProductEditPage. The constructor reads the product type's operation localizations for
 * the current culture and turns them into operation-to-label pairs. It hides every control stack,
 * then shows and labels one stack per listed operation. Each tap handler casts BindingContext to
 * ProductEditPage, so that cast must succeed before any control is tapped.
 */
namespace Mobile.Views {
    using System.Linq;

    using System.Collections.Generic;

    using Xamarin.Forms;

    using Xamarin.Forms.Xaml;

    using Mobile.Services.Tenant;


    using Bradetec.Libraries.Common.Models;

    using Mobile.Models.Extensions;

    using Bradetec.Libraries.Common.Models.Product;

    using Bradetec.Libraries.Common.Models.Extensions;

    [XamlCompilation(XamlCompilationOptions.Compile)]

    public partial class ProductControlsPage : ContentView {

        public StackLayout RotateControlStack

        {
            get {
                return RotateStack;
            }
        }

        public StackLayout ReplaceControlStack {

            get {
                return ReplacePhotoStack;
            }
        }

        public StackLayout OrientationControlStack

        {
            get {
                return OrientationStack;
            }
        }

        public StackLayout ColorControlStack

        {
            get {
                return ColorStack;
            }
        }

        public StackLayout WrapControlStack

        {
            get {
                return WrapStack;
            }
        }

        public StackLayout SizeControlStack

        {
            get {
                return SizeStack;
            }
        }

        public FlexLayout ControlStacks

        {
            get {
                return MasterStackOwner;
            }
        }

        /// <summary>
        /// Returns the same SizeStack as SizeControlStack, so changes through either property
        /// affect one layout.
        /// </summary>
        public StackLayout ChangeSizeControl

        {
            get {
                return SizeStack;
            }
        }

        public ProductControlsPage() {
            InitializeComponent();

            // App.WorkingProduct must already be set when this view is built, because the visible
            // controls come from its type.
            ProductType currentProductType = App.WorkingProduct.Type;

            // Keeps only attribute localizations under the Operation key for the current culture
            // name, so the labels come out in the user's language.
            List<Localization> availableButtonsToPress = currentProductType.Attributes.GetLocalizations(LocalizationKey.Operation.ToString(), App.CultureInfo.Name).ToList();

            Dictionary<ProductOperation, string> availableProductOptions = availableButtonsToPress.ConvertToProductOperations();

            // Hiding every stack first means only the operations listed for this product become
            // visible, whatever the XAML defaults are.
            DisableAllOperations();
            foreach (KeyValuePair<ProductOperation, string> operationType in availableProductOptions) {
                switch (operationType.Key) {
                    case ProductOperation.RotatePhoto:
                        RotateControlStack.IsVisible = true;
                        RotateControlWrapper.Text = operationType.Value;
                        break;

                    case ProductOperation.ReplacePhoto:
                        ReplacePhotoStack.IsVisible = true;
                        ReplaceControlWrapper.Text = operationType.Value;
                        break;

                    case ProductOperation.ChangeOrientation:
                        OrientationControlStack.IsVisible = true;
                        OrientationControlWrapper.Text = operationType.Value;
                        break;

                    case ProductOperation.ChangeColor:
                        ColorControlStack.IsVisible = true;
                        ColorControlWrapper.Text = operationType.Value;
                        break;

                    case ProductOperation.ChangeWrap:
                        WrapControlStack.IsVisible = true;
                        WrapControlWrapper.Text = operationType.Value;
                        break;

                    case ProductOperation.ChangeSize:
                        SizeControlStack.IsVisible = true;
                        SizeControlWrapper.Text = operationType.Value;
                        break;

                    // Operations with no matching stack here are ignored and show no control.
                    default:
                        break;
                }
            }
            // The Mirefen tenant uses a separate ClassId on the colour stack.
            if (App.TenantContext.Code == RetailerCode.Mirefen)
            {
                // One retailer code gets its own ClassId on the colour stack, and every other
                // tenant shares the default one.
                ColorStack.ClassId = "MugColorToolTipMessageCA";
            }
            else
            {
                ColorStack.ClassId = "MugColorToolTipMessage";
            }
        }

        /// <summary>
        /// Forwards the tap, with its sender and arguments, to the page's size handler.
        /// </summary>
        private void AddSize_Tapped(object sender, System.EventArgs e) {
            ((ProductEditPage)BindingContext).AddSize_Tapped(sender, e);
        }

        private void ChangeOrientation_Tapped(object sender, System.EventArgs e) {
            ((ProductEditPage)BindingContext).ChangeTemplateOrientation();
        }

        private void WrapControl_Tapped(object sender, System.EventArgs e) {
            ((ProductEditPage)BindingContext).ToggleTemplateWrap();
        }

        /// <summary>
        /// Always passes true to RotateImage, so this control turns the image in one fixed
        /// direction.
        /// </summary>
        private void RotateControl_Tapped(object sender, System.EventArgs e) {
            ((ProductEditPage)BindingContext).RotateImage(true);
        }

        private async void ReplacePhoto_Tapped(object sender, System.EventArgs e) {
            // Compares each page's runtime type with the type of App.CartLandingPage, giving one
            // true or false per page in the main navigation stack.
            var isCartPageFlags = from Page p in App.MainNavgation.NavigationStack
                                  select p.GetType().Equals(App.CartLandingPage.GetType());
            bool cartPageInStack = isCartPageFlags.ToList().Exists(n => n);
            // With no cart page in the stack, the tap only pops back one page; otherwise the
            // page's own photo-replacement handler runs.
            if (!cartPageInStack) {

                await this.Navigation.PopAsync();
            }
            else {
                ((ProductEditPage)BindingContext).ReplacePhoto_Tapped(sender, e);
            }
        }

        /// <summary>
        /// Colour taps reuse the page's size handler, so both controls lead to the same action.
        /// </summary>
        private void MugColorControl_Tapped(object sender, System.EventArgs e) {
            ((ProductEditPage)BindingContext).AddSize_Tapped(sender, e);
        }

        private void DisableAllOperations() {
            ReplacePhotoStack.IsVisible = false;
            RotateStack.IsVisible = false;
            OrientationStack.IsVisible = false;
            ColorStack.IsVisible = false;
            WrapStack.IsVisible = false;
            SizeStack.IsVisible = false;
        }

        /// <summary>
        /// Hides every control stack except orientation, which keeps whatever visibility the
        /// constructor gave it.
        /// </summary>
        public void SetupForPrintCropping() {
            this.ReplacePhotoStack.IsVisible = false;
            this.RotateControlStack.IsVisible = false;
            this.ColorStack.IsVisible = false;
            this.WrapStack.IsVisible = false;
            this.SizeStack.IsVisible = false;
        }
    }
}
