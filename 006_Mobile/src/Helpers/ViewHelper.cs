/*
 * Helpers for placing Xamarin.Forms views in an AbsoluteLayout and for creating input controls
 * with their padding removed. Every bounds setter ends in SetViewAbsoluteLayout, which applies
 * flags and then bounds. The Entry and Editor variants first enlarge a rectangle that is shorter
 * than the control's font size, then return the rectangle they actually applied so callers can
 * track it. GetAbosolutePosition adds up Bounds offsets up the parent chain, and ToXamarinRect
 * converts the renderer's TemplateRect into a Forms Rectangle.
 */
using Xamarin.Forms;
using Mobile.Effects;
using Xamarin.Essentials;
using Bradetec.Libraries.TemplateRender;

namespace Mobile.Helpers
{
	public static class ViewHelper
    {

        /// <summary>
        /// Calculates a distance offset from the root absolute layout.
        /// 
        /// [0]: X offset
        /// [1]: Y offset
        /// 
        /// </summary>
        /// <param name="view"></param>
        public static double[] GetAbosolutePosition(View view)
        {
            var response = new double[2];

            // End of the recursion: a null view contributes no offset.
            if (view == null)
            {
                response[0] = response[1] = 0.0;
                return response;
            }

            // The parent is cast with 'as', so the walk stops at the first ancestor that is not a
            // View, such as a Page. For example, a view at (10, 20) inside a layout at (5, 100) on
            // a page gives (15, 120).
            var parentOffset = GetAbosolutePosition(view.Parent as View);

            response[0] = view.Bounds.Left + parentOffset[0];
            response[1] = view.Bounds.Top + parentOffset[1];

            return response;
        }

        public static Entry CreateEntry(Color textColor, Color backgroundColor)
        {
            var entry = new Entry();

            // A zero-padding PaddingEffect is attached so the text sits flush with the bounds set
            // for the control.
            var effect = new PaddingEffect() { Padding = new Thickness(0, 0, 0, 0) };

            entry.Effects.Add(effect);

            entry.TextColor = textColor;
            entry.BackgroundColor = backgroundColor;

            return entry;
        }

        public static Editor CreateEditior(Color textColor, Color backgroundColor)
        {
            var editor = new Editor();

            var effect = new PaddingEffect() { Padding = new Thickness(0, 0, 0, 0) };

            editor.Effects.Add(effect);

            editor.TextColor = textColor;
            editor.BackgroundColor = backgroundColor;

            return editor;
        }

        public static BoxView CreateBoxView()
        {
            // Transparent 40 by 40 box that starts hidden, so it takes no visible space until a
            // caller shows it.
            var boxView = new BoxView();
            boxView.BackgroundColor = Xamarin.Forms.Color.Transparent;
            boxView.HeightRequest = 40;
            boxView.WidthRequest = 40;
            boxView.IsVisible = false;

            return boxView;
        }

        public static Rectangle SetEntryAbsoluteLayoutBounds(Entry entry, Rectangle layout, AbsoluteLayoutFlags flags = AbsoluteLayoutFlags.None)
        {
            // Resizing is done only when neither the height nor the Y position is proportional,
            // because FontSize is in absolute units and cannot be compared with a proportional
            // height.
            if ((flags & (AbsoluteLayoutFlags.HeightProportional | AbsoluteLayoutFlags.YProportional)) == 0
                && entry.FontSize > layout.Height)
            {
                // The new height is the font size plus 5 units, centred on the original top. For
                // example, top 100, height 10 and font 14 give height 19 and top 90.5.
                var adjustedHeight = entry.FontSize + 5;
                var adjustedTop = GetAdjustedTop(layout.Top, adjustedHeight);

                var newLayout = new Rectangle(layout.Left, adjustedTop, layout.Width, adjustedHeight);

                // This path only runs when the top and height are absolute units, so the caller's
                // flags still apply to the new rectangle.
                SetViewAbsoluteLayout(entry, newLayout, flags);

                return newLayout;
            }


            SetViewAbsoluteLayout(entry, layout, flags);

            return layout;
        }

        public static Rectangle SetEditorAbsoluteLayoutBounds(Editor editor, Rectangle layout, AbsoluteLayoutFlags flags = AbsoluteLayoutFlags.None)
        {
            // Same rule as SetEntryAbsoluteLayoutBounds, applied to an Editor's font size.
            if ((flags & (AbsoluteLayoutFlags.HeightProportional | AbsoluteLayoutFlags.YProportional)) == 0
                && editor.FontSize > layout.Height)
            {
                var adjustedHeight = editor.FontSize + 5;
                var adjustedTop = GetAdjustedTop(layout.Top, adjustedHeight);

                var newLayout = new Rectangle(layout.Left, adjustedTop, layout.Width, adjustedHeight);

                // The absolute top and height keep the caller's flags valid for the adjusted
                // rectangle.
                SetViewAbsoluteLayout(editor, newLayout, flags);

                return newLayout;
            }


            SetViewAbsoluteLayout(editor, layout, flags);

            return layout;
        }

        public static Rectangle SetAbsoluteLayoutBoundsForView(View view, Rectangle layout, AbsoluteLayoutFlags flags = AbsoluteLayoutFlags.None)
        {
            // Generic views get no font-based adjustment; the rectangle is applied and returned
            // unchanged.
            SetViewAbsoluteLayout(view, layout, flags);

            return layout;
        }


        public static void SetViewAbsoluteLayout(View view, Rectangle layout, AbsoluteLayoutFlags flags = AbsoluteLayoutFlags.None)
        {
            // Applies the flags first and then the bounds, so the layout reads the rectangle under
            // the intended proportional or absolute mode.
            AbsoluteLayout.SetLayoutFlags(view, flags);

            AbsoluteLayout.SetLayoutBounds(view, layout);
        }

        public static Rectangle ToXamarinRect(this TemplateRect templateRect)
        {
            // Extension method that copies the four fields one to one, with no unit or origin
            // conversion.
            return new Rectangle(templateRect.Left, templateRect.Top,
                templateRect.Width, templateRect.Height);
        }

        private static double GetAdjustedTop(double top, double height)
        {
            // Moves the top up by half the new height, so the enlarged box is centred on the
            // original top edge.
            return top - height / 2.0;
        }
    }
}
