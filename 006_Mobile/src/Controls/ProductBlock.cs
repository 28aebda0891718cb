/*
 * Builds a bordered tile that stacks an image, a title, a price and an optional extra text. The
 * image and both labels are bound by path to ProductImage, ProductTitle and ProductPrice on the
 * view's BindingContext, whose setters raise PropertyChanged. The caller fills in Product and
 * Type, adds the tap with SetTappedGesture, and may show the extra text with SetWideText.
 */
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Bradetec.Libraries.Common.Models.Product;
using Xamarin.Forms;

namespace Mobile.Controls
{
    /// <summary>
    /// A product tile of the home and product option grids: image, title and price. A tap runs the
    /// given command with the tile as parameter. Wide tiles (two columns) show a text beside the
    /// image.
    /// </summary>
    public class ProductBlock : ContentView
    {
        private string _productImage;
        private string _productTitle;
        private string _productPrice;
        private readonly Label _wideText;

        public ProductBlock()
        {
            // AspectFit keeps the whole picture inside the fixed 120 height without cropping.
            var image = new Image { Aspect = Aspect.AspectFit, HeightRequest = 120 };
            image.SetBinding(Image.SourceProperty, nameof(ProductImage));

            // These styles and the border colour are read from the application resources when the
            // tile is built, so those keys must already exist there.
            var title = new Label { Style = (Style)Application.Current.Resources["MediumFontStyles"], HorizontalTextAlignment = TextAlignment.Center };
            title.SetBinding(Label.TextProperty, nameof(ProductTitle));

            var price = new Label { Style = (Style)Application.Current.Resources["DescriptionText"], HorizontalTextAlignment = TextAlignment.Center };
            price.SetBinding(Label.TextProperty, nameof(ProductPrice));

            // Hidden at first; only SetWideText with non-blank text shows it.
            _wideText = new Label { Style = (Style)Application.Current.Resources["DescriptionText"], IsVisible = false };

            Content = new Frame
            {
                HasShadow = false,
                Padding = 5,
                BorderColor = (Color)Application.Current.Resources["ColorSeparator"],
                Content = new StackLayout { Children = { image, title, price, _wideText } }
            };
        }

        public string ProductImage
        {
            get => _productImage;
            // OnPropertyChanged with no argument raises the change under the caller's name, here
            // "ProductImage".
            set { _productImage = value; OnPropertyChanged(); }
        }

        public string ProductTitle
        {
            get => _productTitle;
            set { _productTitle = value; OnPropertyChanged(); }
        }

        public string ProductPrice
        {
            get => _productPrice;
            set { _productPrice = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// Name of the product type (ProductType.Print, ProductType.PhotoBook, ...).
        /// </summary>
        public string ProductType { get; set; }

        /// <summary>
        /// Set separately from the ProductType string; nothing in this class keeps the two in step.
        /// </summary>
        public ProductType Type { get; set; }

        public Product Product { get; set; }

        /// <summary>
        /// Each call adds another recognizer, so calling it twice runs the command twice per tap.
        /// The parameter is the tile itself, so the command can read its Product and Type.
        /// </summary>
        public void SetTappedGesture(ICommand command)
        {
            GestureRecognizers.Add(new TapGestureRecognizer { Command = command, CommandParameter = this });
        }

        public void SetWideText(string text)
        {
            _wideText.Text = text;
            // Null, empty or whitespace text hides the label, so a tile without a wide text takes
            // no extra height.
            _wideText.IsVisible = !string.IsNullOrWhiteSpace(text);
        }
    }
}
