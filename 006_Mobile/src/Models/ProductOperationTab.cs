/*
 * Describes one tab of the multi-surface builder and builds its three kinds: photo, design and
 * text. Each factory sets the title, the template object type the tab acts on, and the ordered
 * operations for its control bar. The two colours raise change notices so that bound tab headers
 * restyle.
 */
using System.Collections.Generic;
using Bradetec.Libraries.Common.Models.Product;
using MvvmHelpers;
using Xamarin.Forms;
using ObjectType = Bradetec.Libraries.TemplateRender.ObjectType;

namespace Mobile.Models
{
    /// <summary>
    /// A tab of the multi-surface builder: its title, the template objects it works on and the
    /// operations its control bar offers.
    /// </summary>
    public class ProductOperationTab : ObservableObject
    {
        /// <summary>
        /// These are the defaults until the colours are set; SetProperty raises PropertyChanged
        /// only when the new colour differs from the old one.
        /// </summary>
        private Color _backgroundColor = Color.FromHex("#EAEAEA");
        private Color _textColor = Color.Black;

        /// <summary>
        /// The title, object type and operations are plain properties, so setting them after
        /// binding raises no change notice.
        /// </summary>
        public string TabTitle { get; set; }
        public ObjectType OperationForObjectType { get; set; }
        /// <summary>
        /// Starts empty, so a tab built by hand never has a null Operations list.
        /// </summary>
        public List<ProductOperation> Operations { get; set; } = new List<ProductOperation>();

        public Color BackgroundColor
        {
            get => _backgroundColor;
            set => SetProperty(ref _backgroundColor, value);
        }

        public Color TextColor
        {
            get => _textColor;
            set => SetProperty(ref _textColor, value);
        }

        /// <summary>
        /// The photo tab acts on image objects and offers replace first, then rotate.
        /// </summary>
        public static ProductOperationTab CreatePhotoOperationTab(string title) => new ProductOperationTab
        {
            TabTitle = title,
            OperationForObjectType = ObjectType.TOT_IMAGE,
            Operations = new List<ProductOperation> { ProductOperation.ReplacePhoto, ProductOperation.RotatePhoto }
        };

        public static ProductOperationTab CreateDesignOperationTab(string title) => new ProductOperationTab
        {
            TabTitle = title,
            OperationForObjectType = ObjectType.TOT_DONTCARE,
            Operations = new List<ProductOperation> { ProductOperation.ThemeColor, ProductOperation.CornerType }
        };

        public static ProductOperationTab CreateTextOperationTab(string title) => new ProductOperationTab
        {
            TabTitle = title,
            OperationForObjectType = ObjectType.TOT_TEXT,
            Operations = new List<ProductOperation> { ProductOperation.EditText, ProductOperation.FontFamily, ProductOperation.FontColor, ProductOperation.FontSize }
        };
    }
}
