/*
 * Builds print templates from products and photos, renders cropped thumbnails, checks photo
 * resolution, validates form entries and keeps small pieces of UI state for the product editing
 * pages. SetupTemplate makes a print or wrap template from a product's specifications, swaps its
 * dimensions when the photo's orientation differs, puts the photo into the first image placeholder
 * and passes the template to the cart service, which returns a MobilePrint.
 * SetCroppedThumbnailBytes later renders that print's template at crop size and stores JPEG bytes
 * on it. Validation walks nested StackLayouts to find Entry controls and shows the error label
 * whose name matches each failing entry's AutomationId. Most photo loading and encoding failures
 * go to the telemetry service and are swallowed, so callers see null or partial results instead of
 * exceptions.
 */
using Mobile.Behaviors;
using Mobile.Controls;
using Mobile.Extensions;
using Mobile.Models;
using Bradetec.Libraries.Common;
using Bradetec.Libraries.Common.Enumerations;
using Bradetec.Libraries.Common.Interfaces;
using Bradetec.Libraries.Common.Models;
using Bradetec.Libraries.Common.Models.Extensions;
using Bradetec.Libraries.Common.Models.Product;
using Bradetec.Libraries.Telemetry;
using Bradetec.Libraries.Telemetry.Interfaces;
using Bradetec.Libraries.TemplateRender;
using Newtonsoft.Json;
using SkiaSharp;
using Mobile.Services.Cart;
using Xamarin.Forms;
using Mobile.Views;
using Mobile.ViewModels;
using Mobile.Localization.Resx;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Net.Http;
using ObjectType = Bradetec.Libraries.TemplateRender.ObjectType;

namespace Mobile.Helpers 
{
    /// <summary>
    /// Every member is static, so the properties hold state shared by all pages that use them, and
    /// a value set by one page stays until something overwrites it.
    /// </summary>
    public class ViewModel
    {
        /// <summary>
        /// Resolved during type initialization, so the container must be able to supply an
        /// ICartService before ViewModel is first used; otherwise a type initialization exception
        /// is raised.
        /// </summary>
        private static readonly ICartService _cartService = App.Container.GetInstance<ICartService>();
        /// <summary>
        /// Holds the photo last passed to SetPhoto; GetPhoto reads only its Path.
        /// </summary>
        public static Photo _photo { get; set; }
        /// <summary>
        /// Written by RadioCheckStatus and read by ChangeTitle to build the price title from the
        /// checked button's sibling labels.
        /// </summary>
        public static Controls.RadioButton LastCheckedRadioButton { get; set; }

        public static SelectableQuantity CurrentQuantity { get; set; }
        /// <summary>
        /// Saves the Photo from AddPhotoPage 
        /// </summary>
        /// <param name="keyPhoto"></param>
        public static void SetPhoto(Photo keyPhoto)
        {
            _photo = keyPhoto;
        }
        public static string GetPhoto()
        {
            // An empty string is returned when no photo has been stored, so callers cannot tell an
            // unset photo from a photo with an empty path.
            string photo = string.Empty;
            if (_photo != null)
            {
                photo = _photo.Path;
            }

            return photo;
        }

        public static SelectableQuantity SelectedQuantity( SelectableQuantity currentQuantity)
        {
            // Stores the quantity and returns it, so a caller can record and use it in one
            // expression.
            CurrentQuantity = currentQuantity;
            return CurrentQuantity;
        }

        #region start-set RadioButton
        public static void ChangeTitle(AbsoluteLayout abs)
        {
            // Each step casts a fixed child index of the product edit layout; if the view tree
            // changes, one of the casts yields null and a later line throws
            // NullReferenceException.
            var rootBox = abs.Children[0] as StackLayout;
            var grid = rootBox.Children[0] as Grid;
            var stackContent = grid.Children[0] as StackLayout;
            var productHeader = stackContent.Children[0] as ProductHeaderView;
            var gridHeader = productHeader.Content as Grid;
            var stackHeader = gridHeader.Children[0] as StackLayout;
            var stackPriceTitle = stackHeader.Children[1] as StackLayout;
            var labelPriceTxt = stackPriceTitle.Children[0] as Label;
            // abs must sit directly inside a ProductEditPage, whose Title supplies the product
            // name.
            var productEditPage = abs.Parent as ProductEditPage;
            string productNameTxt = productEditPage.Title;

            // Nothing changes until a radio button has been checked at least once.
            if (LastCheckedRadioButton != null)
            {

                // The checked button's parent StackLayout must hold the caption label at index 1
                // and the amount label at index 2. With "Large", "$5" and a title "Mug", the price
                // label becomes "Large Mug : $5".
                var labelContainer = LastCheckedRadioButton.Parent as StackLayout;
                var firstPartTxt = labelContainer.Children[1] as Label;
                var amount = labelContainer.Children[2] as Label;

                labelPriceTxt.Text =
                     firstPartTxt.Text + " " + productNameTxt + " : " + amount.Text;
            }
        }
        #endregion

        #region start-change size logic

        /// <summary>
        /// Filter list of products per working product id. 
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static List<Product> GetWorkingProducts(ProductType type)
        {
            // Matches on type Id rather than reference, so any ProductType object with the same Id
            // works; FindAll returns a new list, which is empty when nothing matches.
            return App.TenantContext.Products.FindAll(p => p.Type.Id == type.Id);
        }

        public static void LoadSize(ChangeSizeView changeSizeView, ProductType type, IEnumerable<Product> initialSelections, bool multiSelect = true)
        {
            //Filter list of products by type and pass the list of products to UI component
            List<Product> workingProducts = GetWorkingProducts(type);
            // initialSelections is passed through unchanged so the view can mark products that
            // were already chosen.
            changeSizeView.CreateProducts(workingProducts, multiSelect, initialSelections);
        }
        #endregion

        #region  Cart Icon Setup

        public static void SetupCartIcon(ContentPage page, ToolbarItem cartIcon)
        {
            // Each call makes its own CommonViewModel, subscribes it to the page's Appearing event
            // and binds the toolbar icon to it, so the icon can refresh whenever the page
            // reappears.
            CommonViewModel viewModel = new CommonViewModel();
            page.Appearing += viewModel.ParentPage_Appearing;
            cartIcon.BindingContext = viewModel;
        }
        #endregion
        #region  RadioButton selected onee

        public static void RadioCheckStatus(object sender, EventArgs e)
        {
            // Runs when a button's Value changes: a false value means the user tapped an already
            // checked button, and setting it back to true keeps exactly one option selected.
            Controls.RadioButton radioButton = (Controls.RadioButton)sender;
            //Prevent clicking selected radio to unselect
            //https://forums.xamarin.com/discussion/7146/help-with-radio-buttons
            if (radioButton.Value == false)
                radioButton.Value = true;
            else
            {
                // The previous button is unchecked before the reference moves to the new one, so
                // only the latest checked button is tracked.
                if (LastCheckedRadioButton != null)
                    LastCheckedRadioButton.Value = false;

                //Deselect the last selected rb value 
                LastCheckedRadioButton = radioButton;
            }
        }
        #endregion
        #region Create Template Processor

        private static Template CreateTemplate(Product product)
        {
            // Every specification defaults to 0 when missing; the sizes are read as inches, and
            // the two bleed values act as inner and outer margins.
            float widthInches = product.Specifications.GetFloat(SpecificationKey.Width, 0);
            float heightInches = product.Specifications.GetFloat(SpecificationKey.Height, 0);
            float innerMarginInches = product.Specifications.GetFloat(SpecificationKey.BleedX, 0);
            float outerMarginInches = product.Specifications.GetFloat(SpecificationKey.BleedY, 0);
            float border = product.Specifications.GetFloat(SpecificationKey.Wrap, 0);

            // A Wrap value of 0 means a flat print with margins; any other value makes a wrap
            // template that uses it as the border and ignores the bleed values.
            if (border == 0)
            {
                // Print.
                return TemplateHelper.CreatePrintTemplate(
                  widthInches, heightInches, innerMarginInches, outerMarginInches, 10);
            }

            // Wrap canvas.
            return TemplateHelper.CreateWrapTemplate(
              widthInches, heightInches, border, 10);

        }
        #endregion
        #region Setup Template

        public static Task<MobilePrint> SetupTemplate(Photo usePhoto, Product product, bool prints)
        {
            // Convenience overload that loads the photo and has no earlier template to take an
            // orientation from.
            return SetupTemplate(usePhoto, product, prints, false, null);
        }

        public static Task<MobilePrint> SetupTemplate(Photo usePhoto, Product product, bool prints, bool noLoad)
        {
            // Same as above, but the caller chooses whether photo pixels are loaded.
            return SetupTemplate(usePhoto, product, prints, noLoad, null);
        }

        public static async Task<MobilePrint> SetupTemplate(Product product, Template useTemplate)
        {
            // Reuses an existing template instead of building one, and loads a screen-size photo
            // into every image object that is not a placeholder.
            foreach (TemplateObject ob in useTemplate.Objects)
            {
                if (ob.Placeholder != true && ob.Type == ObjectType.TOT_IMAGE)
                {
                    TemplateImage fi = (TemplateImage)ob;
                    try
                    {
                        // A failed load is logged and the loop goes on, so the cart item is still
                        // created with whichever images did load.
                        await fi.LoadPhoto(MediaSize.Screen);
                    }
                    catch (Exception ex)
                    {
                        // Written into the telemetry key so the failing photo can be identified;
                        // "NULL" is used when the image has no photo.
                        string photoPath = fi.Photo == null ? "NULL" : fi.Photo.Path;
                        var telemetryService = App.Container.GetInstance<ITelemetryService>();
                        await telemetryService.TrackError(ex, new Dictionary<string, string> { { "ViewModel::SetupTemplate '" + photoPath + "'", "Error" } });
                    }
                }
            }

            return _cartService.CreateItem(useTemplate, product);
        }

        /// <summary>
        /// usePhoto must not be null: it supplies the orientation when oldtemplate is null and is
        /// always placed in the placeholder. A given oldtemplate overrides the photo's orientation.
        /// </summary>
        public static async Task<MobilePrint> SetupTemplate(Photo usePhoto, Product product, bool prints, bool noLoad, Template oldtemplate)
        {
            //Create a template for the product 
            Template useTemplate = CreateTemplate(product);

            // Original orientation of photo is portrait, but product is defined as lanscape, so need to swap otherwise layout wont work 
            // Original orientation of photo  is Landscape but product is defined as portrait, do need to swap otherwise layout wont work,(display img horizontally not vertically)

            Orientation srcOrientation = (oldtemplate == null) ? usePhoto.GetOrientation() : oldtemplate.GetOrientation();

            // Example: a portrait photo with a 6x4 landscape product swaps the template to 4x6.
            if (ShouldSwapOrientation(product, srcOrientation, useTemplate.GetOrientation()))
            {
                useTemplate.SwapDimensions();
            }

            // Only the first image placeholder receives the photo; when the template has none, the
            // item is created without a photo.
            TemplateImage ti = useTemplate.GetFirstImagePlaceholder();

            if (ti != null)
            {
                ti.Photo = usePhoto;
                // With noLoad set, only the crop's aspect ratios are taken from the photo's
                // metadata and no pixels are read; otherwise prints load the full-size image and
                // other items the screen-size one.
                if (noLoad)
                {
                    ti.ImageCrop.SetAspectRatios(usePhoto.GetAspectRatio());
                }
                else
                {
                    try
                    {
                        await ti.LoadPhoto(prints ? MediaSize.Full : MediaSize.Screen);
                    }
                    catch (Exception ex)
                    {
                        string photoPath = ti.Photo == null ? "NULL" : ti.Photo.Path;
                        var telemetryService = App.Container.GetInstance<ITelemetryService>();
                        await telemetryService.TrackError(ex, new Dictionary<string, string>() { { "ViewModel::SetupTemplate '" + photoPath + "'", "Error" } });
                    }
                }
                // Runs in both branches, even after a logged load failure, so the crop always
                // starts centered.
                ti.CenterCrop();
            }

            // Create a print. print will Store template and image 
            return _cartService.CreateItem(useTemplate, product);
        }


        /// <summary>
        /// Swap orientation when 
        ///   photo and template orientation are different
        ///   template and product traits destinations are different
        ///   not individual 
        ///       -> individual are 8x10 portrait and 4x4 portratit - if we apply rule #1 image wont show correctly
        /// </summary>
        private static bool ShouldSwapOrientation(Product product, Orientation src, Orientation dst)
        {

            // A product with fixed orientation never swaps, and neither does a square source or
            // target, because squares look the same either way round; otherwise any difference in
            // orientation swaps.
            if (product.Specifications.GetBool(SpecificationKey.FixedOrientation)) return false;
            if (src == Orientation.Square) return false;
            if (dst == Orientation.Square) return false;
            return src != dst;
        }
        #endregion
        #region  Get Thumbnail Bytes
        public static async Task<byte[]> GetThumbnailBytes(Photo photo, ThumbnailType type)
        {
            try
            {
                // For photos stored on the device, the platform IDeviceMedia service is first
                // asked to acquire a thumbnail of the requested type; its result is not used here.
                if (photo.IsOnDevice())
                {
                    IDeviceMedia deviceMedia = DependencyService.Get<IDeviceMedia>();
                    deviceMedia.AcquireThumbnail(photo, type);
                }

                // The returned bytes are always read at full media size, whatever the thumbnail
                // type.
                return await photo.GetBytesAsync(MediaSize.Full);
            }
            catch (Exception ex)
            {
                // Any failure, including a null photo, is logged and the method returns null, so
                // callers must handle a null result.
                string photoPath = photo == null ? "NULL" : photo.Path;
                var telemetryService = App.Container.GetInstance<ITelemetryService>();
                await telemetryService.TrackError(ex, new Dictionary<string, string>() { { "Error", "ViewModel::GetThumbnailBytes " + photoPath } });
                return null;
            }
        }
        #endregion

        /// <summary>
        /// Returns &gt; true if product is already selected
        /// </summary>
        /// <param name="productList"></param>
        /// <param name="product"></param>
        public static bool DoesProductListContainProduct(IEnumerable<Product> productList, Product product)

        {
            //See if the product item  already exists in selected product 
            var exists = productList.Where(p => p.Id == product.Id);
            // True when at least one listed product has the same Id; an empty list gives false.
            if (exists != null && exists.Any())
                return true;
            return false;
        }

        public static bool ArePhotosTheSame(Photo photo1, Photo photo2)
        {
            // Photos match only when both the repository source and the path are equal, and the
            // path is compared ordinally and case-sensitively.
            if (photo1.RepositorySource == photo2.RepositorySource && photo1.Path.Equals(photo2.Path))
                return true;

            return false;
        }

        #region Validate behavior
        internal static Label CheckEachEntryValue(object sender, bool validateEmpty = true)
        {
            Label label = null;

            // Anything but a StackLayout returns null without validating.
            if (sender is StackLayout stack)
            {
                // Only direct StackLayout children of the sender are searched, and then only their
                // direct Entry children.
                label = FindStack(stack, label, validateEmpty);
            }

            return label;
        }

        internal static void CheckEntryValue(object sender, bool validateEmpty = true)
        {
            // Validates every entry among the sender's siblings in its parent StackLayout; the
            // found label is discarded, so the only effect is that error labels become visible.
            if ((sender as Entry) != null && ((Entry)sender).Parent is StackLayout)
            {
                FindEntry(((Entry)sender)?.Parent as StackLayout, null, validateEmpty);
            }


        }
        private static Label FindStack(StackLayout stack, Label label, bool validateEmpty)
        {
            foreach (View child in stack.Children)
            {
                // An exact type match is required, so classes derived from StackLayout are
                // skipped.
                if (child.GetType().Equals(typeof(StackLayout)))
                {
                    StackLayout tempStack = child as StackLayout;

                    // Each nested stack's result replaces the previous one, so the method returns
                    // the outcome of the last assignment, which may be null even if an earlier
                    // entry failed.
                    label = FindEntry(tempStack, label, validateEmpty);
                }
            }

            return label;
        }


        private static Label FindEntry(StackLayout stack, Label label, bool validateEmpty)
        {
            foreach (View child in stack.Children)
            {
                // Only plain Entry and EntryWithEmptyValidator controls are checked; other Entry
                // subclasses are ignored.
                if (child.GetType().Equals(typeof(Entry)) || child.GetType().Equals(typeof(EntryWithEmptyValidator)))
                {
                    Entry entry = child as Entry;


                    IList<Behavior> behaviors = entry.Behaviors;

                    // A blank entry is flagged as empty when validateEmpty is set, except for
                    // EntryWithEmptyValidator entries. Entries with text are checked against their
                    // validator behaviors, and blank entries that skip the empty check are not
                    // checked at all.
                    if (validateEmpty && (entry == null || string.IsNullOrWhiteSpace(entry.Text)) && !(entry is EntryWithEmptyValidator))
                    {
                        label = ValidateForEmptyString(entry, stack);
                    }
                    else if (!string.IsNullOrWhiteSpace(entry.Text) && (behaviors != null && behaviors.Count > 0))
                    {
                        label = ValidateBehavior(behaviors, label, stack, entry);
                    }
                }
            }
            return label;
        }

        private static Label ValidateBehavior(IList<Behavior> behaviors, Label label, StackLayout stack, Entry entry)
        {
            if (behaviors != null && behaviors.Count > 0)
            {
                // Each behavior's result replaces the previous label, so the last behavior that
                // produces an assignment decides the returned value.
                foreach (var item in behaviors)
                {
                    BindableProperty property = GetBehavior(item);
                    label = SetValidationState(property, item, label, stack, entry);
                }
            }

            return label;
        }

        private static Label SetValidationState(BindableProperty property, Behavior item, Label label, StackLayout stack, Entry entry)
        {
            if (property != null)
            {
                // Only an IsValid value of exactly false marks the entry invalid; a null or true
                // value leaves the label as it was.
                object isvalid = item.GetValue(property);


                if(isvalid!=null && isvalid.Equals(false)){
                    // The error label is found and shown like an empty-field error, then its text
                    // is replaced with a message naming the field.
                    label = ValidateForEmptyString(entry, stack);
                    // The placeholder has "_label" and ":" replaced by "." and is lowercased, so
                    // "Email:" adds "email." to the localized prompt.
                    if (label != null)
                        label.Text = AppResources.EnterValidText + entry.Placeholder.Replace("_label", ".").Replace(":", ".").ToLower();
                }
            }

            return label;
        }

        private static Label ValidateForEmptyString(Entry entry, StackLayout stack)
        {
            Label error = null;
            // Disabled entries are never flagged. This method only makes labels visible and never
            // hides them again.
            if (entry != null && entry.IsEnabled)
            {
                // The error label must be registered under a name equal to the entry's
                // AutomationId.
                error = stack.FindByName<Label>(entry.AutomationId);
                if (error != null)
                {
                    error.IsVisible = true;
                }
            }

            return error;
        }


        private static BindableProperty GetBehavior(Behavior behavior)
        {
            // Maps each known validator behavior to its IsValid property; any other behavior
            // yields null, which SetValidationState skips.
            BindableProperty validationBehavior = null;
            if (behavior is EmailValidatorBehavior)
            {
                validationBehavior = EmailValidatorBehavior.IsValidProperty;
            }
            else if (behavior is PhoneNumberValidatorBehavior)
            {
                validationBehavior = PhoneNumberValidatorBehavior.IsValidProperty;
            }

            else if (behavior is ZipCodeValidatorBehavior)
            {
                validationBehavior = ZipCodeValidatorBehavior.IsValidProperty;
            }
            else if (behavior is PostalCodeValidatorBehavior)
            {
                validationBehavior = PostalCodeValidatorBehavior.IsValidProperty;
            }
            else if (behavior is MembershipNumberValidatorBehavior)
            {
                validationBehavior = MembershipNumberValidatorBehavior.IsValidProperty;
            }
            else if (behavior is POBoxValidatorBehavior)
            {
                validationBehavior = POBoxValidatorBehavior.IsValidProperty;
            }

            return validationBehavior;
        }
        #endregion

        #region Get cropped bytes from skiasharp
        /// <summary>
        /// Convert bitmap to byte array
        /// </summary>
        /// <param name="image"></param>
        /// <returns></returns>
        public static async Task<byte[]> GetCroppedThumbnailBytes(SKBitmap image)
        {
            // Encodes the bitmap as JPEG at quality 100. A null bitmap or an encoding error is
            // logged and null is returned; the bitmap is not disposed here.
            byte[] croppedThumbnailBytes = null;
            try
            {
                if (image == null)
                {
                    throw new Exception("Skbitmap image cannot be null");
                }

                using (var img = SKImage.FromBitmap(image))
                using (var data = img.Encode(SKEncodedImageFormat.Jpeg, 100))
                {
                    croppedThumbnailBytes = data.ToArray();
                }
            }
            catch (Exception ex)
            {
                var telemetryService = App.Container.GetInstance<ITelemetryService>();
                await telemetryService.TrackError(ex, new Dictionary<string, string> { { "Error", "ViewModel::GetCroppedThumbnailBytes::" + ex.Message } });
            }

            return croppedThumbnailBytes;
        }

        public static async Task SetCroppedThumbnailBytes(MobilePrint print)
        {
            // Returns without work when there is no print or template, or when the bytes are
            // already set, so repeated calls reuse the earlier result.
            if (print == null || print.CroppedThumbnailBytes != null || print.Template == null) return;


            try
            {
                // Renders only when the template has no image yet; an image rendered earlier is
                // encoded as is.
                if (print.Template.Image == null)
                {
                    // If the template has no image placeholder, ti is null and the resulting
                    // exception goes to the outer catch and is logged.
                    TemplateImage ti = print.Template.GetFirstImagePlaceholder();
                    SKBitmap imageBitmap = ti.GetImage();
                    if (imageBitmap == null)
                    {
                        // The mini thumbnail is refetched when it is missing or when the stored
                        // thumbnail is of another type.
                        if (print.FirstPhoto.ThumbnailBytes == null || !(print.FirstPhoto.ThumbType == ThumbnailType.ThumbMini))
                            print.FirstPhoto.ThumbnailBytes = await GetThumbnailBytes(print.FirstPhoto, ThumbnailType.ThumbMini);

                        try
                        {
                            // A failed full-size load is logged, and rendering still goes ahead
                            // with whatever image the placeholder holds.
                            await ti.LoadPhoto(MediaSize.Full);
                        }
                        catch (Exception ex)
                        {
                            string photoPath = ti.Photo == null ? "NULL" : ti.Photo.Path;
                            var telemetryService = App.Container.GetInstance<ITelemetryService>();
                            await telemetryService.TrackError(ex, new Dictionary<string, string>() { { "Error", "ViewModel::SetCroppedThumbnailBytes '" + photoPath + "'" } });
                        }
                    }

                    // Calculate size of crop area.
                    Crop crop = TemplateHelper.GetFirstImageCrop(print.Template);
                    // The render size is the pixel size of the first image's crop area.
                    int width = crop.Width;
                    int height = crop.Height;


                    // Width and height swap for quarter-turn rotations, so a 600x400 crop rotated
                    // 90 degrees renders at 400x600.
                    if (ti.ImageCrop.RotationAngle == 90 || ti.ImageCrop.RotationAngle == 270)
                    {
                        int x = height;
                        int y = width;
                        width = x;
                        height = y;
                    }
                    TemplateRect rect = new TemplateRect(0, 0, width, height);
                    print.Template.SetDeviceRes(rect, false);
                    print.Template.Render(true, false);
                }

                SKBitmap image = print.Template.Image;
                // Rendering may leave no image; throwing here sends that case to the logging
                // catch, and the bytes stay null so a later call can try again.
                if (image == null) throw new Exception("Failed to render cropped image");
                byte[] croppedThumbBytes = image.Bytes;
                using (var img = SKImage.FromBitmap(image))
                using (var data = img.Encode(SKEncodedImageFormat.Jpeg, 100))
                {
                    croppedThumbBytes = data.ToArray();
                }
                // The rendered bitmap is freed once it has been encoded; the stored JPEG bytes do
                // not depend on it.
                print.Template.DisposeImage();
                print.CroppedThumbnailBytes = croppedThumbBytes;
            }
            catch (Exception ex)
            {
                var telemetryService = App.Container.GetInstance<ITelemetryService>();
                await telemetryService.TrackError(ex, new Dictionary<string, string> { { "Error", "ViewModel::SetCroppedThumbnailBytes" } });
            }
        }
        #endregion
        #region Impose Template management

        // Remember the last template selected on the picker.
        private static TemplateObject TemplateObject { get; set; }

        public static async Task SetTemplateObject(TemplateObject obj)
        {
            // Kept in a static property, so every page reads the same last choice; the async
            // method completes at once without awaiting anything.
            TemplateObject = obj;
        }

        public static async Task<TemplateObject> GetTemplateObject()
        {
            // Returns null until SetTemplateObject has been called.
            return TemplateObject;
        }
        #endregion

        #region Check image resolution using IsResolution and skiasharp
        /// <summary>
        /// Determines whether the resolution of the photo is okay.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if the resolution is okay; otherwise, <c>false</c>.
        /// </returns>
        public static async Task<bool> IsResolutionOkay(MobilePrint print)
        {
            // Compares the first photo's pixel size against the first image placeholder at the
            // product's minimum DPI; there is no catch here, so a missing placeholder or photo
            // throws.
            var firstImage = print.Template.GetFirstImagePlaceholder();

            TemplateSize photoSize = new TemplateSize(print.FirstPhoto.Width, print.FirstPhoto.Height);
            var dpi = print.Product.GetMinimumDpi();
            return firstImage.IsResolutionOK(photoSize, dpi);
        }

        public static async Task<bool> IsResolutionOkay(Photo photo, TemplateSize productSize, float minDpiProduct)
        {
            // The photo must exceed the product's minimum DPI; exactly equal fails.
            float minDpiOfPhoto = await GetMinDPi(photo, productSize.Width, productSize.Height);
            return minDpiOfPhoto > minDpiProduct;
        }

        public static async Task<float> GetMinDPi(Photo photo, float WidthInches, float HeightInches)
        {
            float fDPI = 1.0f;

            // A square photo or product counts as landscape, because both tests use
            // greater-or-equal.
            var photoLandscape = photo.Width >= photo.Height;
            var productLandscape = WidthInches >= HeightInches;

            float useWidth = WidthInches, useHeight = HeightInches;


            // Product inches are turned to match the photo's orientation, so that the photo's long
            // side is measured against the product's long side.
            if (photoLandscape != productLandscape)
            {
                useWidth = HeightInches;
                useHeight = WidthInches;
            }

            float fImageAspect = (float)photo.Width / (float)photo.Height;
            float fProductAspect = useWidth / useHeight;
            float fNewWidth = photo.Width;
            float fNewHeight = photo.Height;
            // Simulates a centered fill crop: a photo wider than the product keeps its height and
            // loses width, otherwise it keeps its width and loses height.
            if (fImageAspect > fProductAspect)
            {
                // Example: a 4000x2000 photo on a 6x4 product has aspect 2 against 1.5, so the
                // crop is 3000x2000.
                fNewWidth = fProductAspect* photo.Height;
                fNewHeight = photo.Height;
            }
            else
            {
                fNewWidth = photo.Width;
                fNewHeight = photo.Width / fProductAspect;
            }

                // Dots per inch along each axis of the cropped area; for the crop above, 3000/6
                // and 2000/4 both give 500.
                float fXDPI = fNewWidth / useWidth;
                float fYDPI = fNewHeight / useHeight;

                // The lower of the two DPIs limits print quality, so it is the value returned.
                fDPI = Math.Min(fXDPI, fYDPI);

            return fDPI;
        }


        #endregion
    }
}
