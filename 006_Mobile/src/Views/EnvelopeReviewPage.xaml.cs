/*
 * Shows a preview of the back of an envelope with its return address. The constructor splits a '|'
 * separated return address from the product's additional info into three lines and sets up the
 * view model. OnAppearing sizes the canvas from its width and asks for a redraw, which runs the
 * paint handler. The paint handler draws the envelope outline, its flap and the address lines. A
 * tap hands off to the view model's edit command.
 */
using System;
using Bradetec.Libraries.Common.Models.Content;
using Bradetec.Libraries.Common.Models.Extensions;
using Mobile.Enumerations.MultiSurfaceBuilderEnums;
using Mobile.Localization.Resx;
using Mobile.Models;
using Mobile.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EnvelopeReviewPage : ContentPage
    {
        private MobilePrint _product;
        private SkiaSharp.SKPath _envelopeCurve;
        private readonly MultiSurfaceBuilderState _multiSurfaceBuilderState;

        private string _addressLine1 = string.Empty;
        private string _addressLine2 = string.Empty;
        private string _addressLine3 = string.Empty;

        /// <summary>
        /// Stroke paint for both the outer rectangle and the flap path.
        /// </summary>
        private SkiaSharp.SKPaint _paint = new SkiaSharp.SKPaint
        {
            Style = SkiaSharp.SKPaintStyle.Stroke,
            Color = SkiaSharp.SKColors.Black,
            StrokeWidth = 1f,
            IsAntialias = true
        };

        private SkiaSharp.SKPaint _fillPaint = new SkiaSharp.SKPaint
        {
            Style = SkiaSharp.SKPaintStyle.Fill,
            Color = SkiaSharp.SKColors.Black,
            StrokeWidth = 1f,
            IsAntialias = true
        };

        /// <summary>
        /// Centre alignment makes the x passed to DrawText the middle of each line, so width / 2
        /// centres the text across the envelope.
        /// </summary>
        private SkiaSharp.SKPaint _textPaint = new SkiaSharp.SKPaint
        {
            TextSize = 64f,
            IsAntialias = true,
            Color = SkiaSharp.SKColors.Black,
            IsStroke = false,
            TextAlign = SkiaSharp.SKTextAlign.Center
        };

        public EnvelopeReviewPage(Theme currentTheme, MobilePrint product, MultiSurfaceBuilderState multiSurfaceBuilderState)
        {
            // The title comes from the app's working product type, not from the product passed in.
            Title = App.WorkingProduct.Type.GetLocalization("Title", App.CultureInfo.Name);
            _multiSurfaceBuilderState = multiSurfaceBuilderState;

            BindingContext = new EnvelopeReviewPageViewModel(currentTheme, product, _multiSurfaceBuilderState);
            _product = product;

            // If the address is blank, the three lines stay empty strings and the drawn text is
            // empty.
            if (!string.IsNullOrWhiteSpace(product.AdditionalInfo[SpecificationKey.ReturnAddress.ToString()]))
            {
                var addressLines = product.AdditionalInfo[SpecificationKey.ReturnAddress.ToString()].Split('|');
                _addressLine1 = addressLines[0];
                _addressLine2 = addressLines[1];
                _addressLine3 = addressLines[2];
            }

            // Must run before the next line, because it creates PinchContainerLayout and
            // TitleLabel.
            InitializeComponent();

            PinchContainerLayout.SetValue(AutomationProperties.HelpTextProperty, AppResources.AccessibilityShowingPreview + TitleLabel.Text + AppResources.AccessibilityReturnAddressChange);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // The height follows the current width, so a width of 350 requests a height of about
            // 250; ForceLayout then applies the new size before the redraw.
            CanvasView.HeightRequest = CanvasView.Width * 0.7142857313156128;
            ForceLayout();
            var width = CanvasView.CanvasSize.Width;
            var height = CanvasView.CanvasSize.Height;
            CanvasView.InvalidateSurface();
        }

        void CanvasView_OnPaintSurface(object sender, SkiaSharp.Views.Forms.SKPaintSurfaceEventArgs e)
        {
            // the canvas and properties
            var surface = e.Surface;
            var canvas = surface.Canvas;

            canvas.Clear(SkiaSharp.SKColor.Parse("#FFFFFF"));
            float width = e.Info.Width;
            float height = e.Info.Height;

            // The flap path is rebuilt on every paint so it matches the current pixel size. At
            // 1000 by 700 it runs from (0,0) to (52.5,308), across to (947.5,308), and up to
            // (1000,0).
            _envelopeCurve = new SkiaSharp.SKPath();
            _envelopeCurve.MoveTo(0, 0);
            _envelopeCurve.LineTo(width * 0.0525f, height * 0.44f);
            _envelopeCurve.LineTo(width - width * 0.0525f, height * 0.44f);
            _envelopeCurve.LineTo(width, 0);

            canvas.DrawRect(0, 0, width, height, _paint);
            canvas.DrawPath(_envelopeCurve, _paint);

            // y is the bottom of the flap, and the three baselines sit at 2/5, 3/5 and 4/5 of it.
            // At a height of 700 that gives 123.2, 184.8 and 246.4.
            var y = height * 0.44f;
            canvas.DrawText(_addressLine1, width / 2, y * 2f / 5f, _textPaint);
            canvas.DrawText(_addressLine2, width / 2, y * 3f / 5f, _textPaint);
            canvas.DrawText(_addressLine3, width / 2, y * 4f / 5f, _textPaint);
        }

        /// <summary>
        /// Runs the view model's edit command with a null parameter.
        /// </summary>
        private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            ((EnvelopeReviewPageViewModel)BindingContext).EditButtonCommand.Execute(null);
        }
    }
}
