/*
 * Renders a text template object onto a SkiaSharp canvas: DrawObject loads the font attributes
 * into one static SKPaint shared by every instance, optionally fills and outlines the object's
 * pixel rectangle, then places the text inside it. Text is split on U+2028 (and also on newlines
 * in multi-line mode) and wrapped to the rectangle width by SplitLine; multi-line mode stacks
 * every line, single-line mode draws only the first. Setter methods mark the object dirty before
 * storing a value. IsTextCropped and DecreaseFontSizeToPreventCropping measure the stored text
 * against the rectangle so a caller can step the font size down until it fits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SkiaSharp;

namespace Bradetec.Libraries.TemplateRender
{
    public class TemplateText : TemplateObject
    {
        private bool _isTextCropped = false;
        /// <summary>
        /// Static, so every TemplateText instance measures and draws with this one paint;
        /// SetFontAttributes and CalculateTextStartPosition overwrite its color, typeface, size and
        /// alignment, so they must run for the current instance before any measurement, and these
        /// initial values only hold until then.
        /// </summary>
        private static SKPaint _paint = new SKPaint()
        {
            TextSize = 42.0f,
            IsAntialias = true,
            LcdRenderText = true,
            Color = SKColors.White,
            IsStroke = false,
            TextAlign = SKTextAlign.Center
        };

        public int CurrentFontColorIndex { get; set; }

        public TemplateColor FontColor { get; set; }

        public string Typeface { get; set; }

        public string FontFile { get; set; }

        public float FontSize { get; set; }

        public bool MultiLine { get; set; }

        public TemplateTextAlignment VerticalJustify { get; set; } = TemplateTextAlignment.VCENTER;

        public TemplateTextAlignment HorizontalJustify { get; set; } = TemplateTextAlignment.CENTER;

        public string UserText { get; set; }

        public string SampleText { get; set; }

        public string DefaultPlaceHolderText { get; set; }

        public bool IsEdited { get; set; }

        public TemplateText()
        {
            Type = ObjectType.TOT_TEXT;
        }

        /// <summary>
        /// The order sets the layering: the brush fill goes down first, the pen outline over it,
        /// and the text on top; font attributes are loaded before anything is measured. Always
        /// returns true.
        /// </summary>
        public override bool DrawObject(ref SKCanvas canvas)
        {
            SetFontAttributes();
            DrawBrush(canvas);
            DrawPen(canvas);
            DrawText(canvas);

            return true;
        }

        /// <summary>
        /// Prefers a font already loaded by the parent under the given file name; with no file
        /// name, no parent or no match, it falls back to a system typeface looked up by the
        /// Typeface family name.
        /// </summary>
        private SKTypeface GetFontFromMappedDictionary(string fontfileName)
        {
            if (!string.IsNullOrEmpty(fontfileName))
            {
                var typeface = _parent?.GetLoadedFont(fontfileName);
                if (typeface != null)
                    return typeface;
            }

            return SKTypeface.FromFamilyName(Typeface);
        }

        /// <summary>
        /// x stays as computed by the caller, while y is recomputed from the block height so the
        /// whole wrapped block, not one line, is justified vertically.
        /// </summary>
        private void DrawTextArea(SKCanvas canvas, SKPaint paint, float x, float y, float maxWidth, string text)
        {
            var pixelRect = GetPixelRect();
            var lines = text.Split('\n', '\u2028')
                            .SelectMany(l => SplitLine(paint, maxWidth, l)).ToArray();

            _paint.GetFontMetrics(out SKFontMetrics fontMetrics);
            // Line height from the font metrics; Ascent is negative, so ascent -40 and descent 10
            // give 50.
            var cy = fontMetrics.Descent - fontMetrics.Ascent;
            var leading = fontMetrics.Leading;
            // Block height is n lines plus n-1 leading gaps: three lines of 50 with leading 5 give
            // 160.
            var theTotalTextHeight = lines.Length > 1
                ? (lines.Length * cy) + ((lines.Length - 1) * leading)
                : cy;

            var deltaY = ((pixelRect.Height - theTotalTextHeight) / 2F);
            if (MultiLine)
            {
                switch (VerticalJustify)
                {
                    case TemplateTextAlignment.VCENTER:
                        {
                            // Baselines are offset by |Ascent| because DrawText positions text by
                            // its baseline, not its top.
                            y = pixelRect.Top + deltaY + Math.Abs(fontMetrics.Ascent);
                        }
                        break;
                    case TemplateTextAlignment.BOTTOM:
                        {
                            y = pixelRect.Bottom - theTotalTextHeight + Math.Abs(fontMetrics.Ascent);
                        }
                        break;
                    // TOP and every other value put the first baseline at the top edge.
                    default:
                        {
                            y = pixelRect.Top + Math.Abs(fontMetrics.Ascent);
                        }
                        break;
                }
            }

            // The longest line is picked by character count, not measured width. lines is never
            // empty because SplitLine always returns at least one entry, so Aggregate has a seed.
            var longestLine = lines.Aggregate((max, cur) => max.Length > cur.Length ? max : cur);
            var longestLineSize = new SKRect();
            _paint.MeasureText(longestLine, ref longestLineSize);

            for (int index = 0; index < lines.Length; index++)  //For MultiLine
            {
                var line = lines[index];
                // Recomputed for each line, so after the loop the flag reflects the last line's
                // baseline and the longest line's width.
                _isTextCropped = longestLineSize.Width > pixelRect.Width ||
                    (y < pixelRect.Top || y > pixelRect.Bottom);

                canvas.DrawText(line, x, y, paint);
                y += cy;

                if (index != lines.Length - 1)
                    y += leading;
            }
            // Stores the wrapped result back with U+2028 separators, so UserText afterwards
            // carries the breaks this layout produced.
            if (UserText != null)
            {
                UserText = string.Join(new string('\u2028', 1), lines);
            }
        }

        /// <summary>
        /// Wraps one line to maxWidth using BreakText, which gives how many characters fit, then
        /// assigns whole words by cumulative length. Example: "hello world" with 8 fitting
        /// characters: "hello" ends at 5 and fits, "world" ends at 11. In multi-line mode "world"
        /// moves on to the next pass; otherwise it is cut to 5 - (11 - 8) = 2 characters, giving
        /// "hello wo". Only the first overflowing word can be cut, because later words get a
        /// negative space.
        /// </summary>
        private string[] SplitLine(SKPaint paint, float maxWidth, string text)
        {
            var results = new List<string>();

            var boundingRect = new SKRect();
            long measuredTextLength = 0;
            _paint.MeasureText(text, ref boundingRect);

            if (boundingRect.Width > maxWidth)
            {
                // Loops until the remaining text fits in full; each pass emits one line and keeps
                // the words that did not fit as the new text.
                while ((measuredTextLength = _paint.BreakText(text, maxWidth)) != text.Length)
                {
                    string[] words = text.Split();
                    int currentIndex = 0;
                    var firstLineWords = new List<string>();
                    var secondLineWords = new List<string>();

                    foreach (string word in words)
                    {
                        currentIndex += word.Length;

                        if (currentIndex <= measuredTextLength)
                        {
                            firstLineWords.Add(word);
                        }
                        else
                        {
                            if (!MultiLine)
                            {
                                var availableSpace = word.Length - (currentIndex - (int)measuredTextLength);
                                if (availableSpace > 0)
                                {
                                    firstLineWords.Add(word.Substring(0, availableSpace));
                                }
                            }
                            else
                            {
                                secondLineWords.Add(word);
                            }
                        }

                        // Counts the single space between words; text.Split() splits on
                        // whitespace, so runs of spaces produce empty words that still add one
                        // each.
                        currentIndex++;
                    }

                    if (firstLineWords.Count != 0)
                    {
                        results.Add(string.Join(" ", firstLineWords));
                        text = string.Join(" ", secondLineWords);
                    }
                    else
                    {
                        // When not even the first word fits, the rest is emitted as one line and
                        // returned.
                        results.Add(string.Join(" ", secondLineWords));
                        return results.ToArray();
                    }
                }
            }

            // Text that fits, or the last remainder after wrapping, becomes the final line.
            results.Add(text);
            return results.ToArray();
        }

        private void DrawText(SKCanvas canvas)
        {
            // Falls back to the placeholder only when UserText is null, so an empty UserText draws
            // nothing; a null placeholder becomes an empty string.
            var text = (UserText == null ? DefaultPlaceHolderText : UserText) ?? string.Empty;
            SKPoint point = CalculateTextStartPosition();

            var rect = GetPixelRect();

            if (MultiLine)
            {
                DrawTextArea(canvas, _paint, point.X, point.Y, rect.Width, text);
            }
            else
            {
                // Single-line mode splits only on U+2028, not on '\n', wraps with the same
                // routine, and draws just the first resulting line at the start point.
                var lines = text.Split('\u2028').SelectMany(l => SplitLine(_paint, rect.Width, l)).ToArray();

                if (lines.Length > 0)
                {
                    canvas.DrawText(lines[0], point.X, point.Y, _paint);
                }

                if (text != null)
                {
                    text = string.Join(new string('\u2028', 1), lines);
                }
            }
        }

        /// <summary>
        /// Computes the anchor for one line: the baseline y for the vertical justification, and the
        /// x that matches the paint alignment it sets as a side effect, so both must come from the
        /// same call before drawing.
        /// </summary>
        private SKPoint CalculateTextStartPosition()
        {
            var boundries = GetPixelRect();

            _paint.GetFontMetrics(out SKFontMetrics fontMetrics);
            var lineHeight = fontMetrics.Descent - fontMetrics.Ascent;
            var baselineOffsetY = (fontMetrics.Bottom - fontMetrics.Top) / 2f - fontMetrics.Bottom;


            var point = new SKPoint((boundries.MidX), (boundries.MidY + baselineOffsetY));

            switch (VerticalJustify)
            {
                case TemplateTextAlignment.TOP:
                    {
                        point.Y = boundries.Top + Math.Abs(fontMetrics.Ascent);
                    }
                    break;
                case TemplateTextAlignment.BOTTOM:
                    {
                        // Puts the descent on the bottom edge: bottom - (descent - ascent) +
                        // |ascent| equals bottom - descent.
                        point.Y = boundries.Bottom - lineHeight + Math.Abs(fontMetrics.Ascent);
                    }
                    break;
                default:
                    {
                        // Centers one line: with height 100 at top 0, ascent -40 and descent 10,
                        // the baseline lands at (100 - 50) / 2 + 40 = 65. VCENTER and any
                        // non-vertical value take this branch.
                        point.Y = ((boundries.Height - lineHeight) / 2f) + boundries.Top + Math.Abs(fontMetrics.Ascent);
                    }
                    break;
            }

            // Left and right anchors sit on the rectangle edges and the default on its center,
            // matching the SKTextAlign set in each case.
            switch (HorizontalJustify)
            {
                case TemplateTextAlignment.LEFT:
                    {
                        _paint.TextAlign = SKTextAlign.Left;
                        point.X = boundries.Left;
                    }
                    break;
                case TemplateTextAlignment.RIGHT:
                    {
                        _paint.TextAlign = SKTextAlign.Right;
                        point.X = boundries.Right;
                    }
                    break;
                default:
                    {
                        _paint.TextAlign = SKTextAlign.Center;
                        point.X = boundries.MidX;
                    }
                    break;
            }

            return point;
        }

        private void DrawBrush(SKCanvas canvas)
        {
            if (_brush != null)
            {
                canvas.DrawRect(GetPixelRect(), _brush);
            }
        }

        private void DrawPen(SKCanvas canvas)
        {
            if (_pen != null)
            {
                canvas.DrawRect(GetPixelRect(), _pen);
            }
        }

        public virtual void SetFontColor(string color)
        {
            SetDirty();

            FontColor = new TemplateColor(color);
        }

        /// <summary>
        /// Like the other setters, calls SetDirty before storing and returns the stored value.
        /// </summary>
        public int SetCurrentFontColorIndex(int index)
        {
            SetDirty();

            return CurrentFontColorIndex = index;
        }

        public virtual float SetFontSize(float fontSize)
        {
            SetDirty();

            return FontSize = fontSize;
        }

        public virtual string SetFontTypeface(string typeFace)
        {
            SetDirty();

            return Typeface = typeFace;
        }

        /// <summary>
        /// Sets MultiLine rather than querying it, and returns the value stored.
        /// </summary>
        public bool IsMultiline(bool multiline)
        {
            SetDirty();

            return MultiLine = multiline;
        }

        /// <summary>
        /// Also flags the text as edited.
        /// </summary>
        public virtual string SetUserText(string userText)
        {
            SetDirty();

            IsEdited = true;

            return UserText = userText;
        }

        private SKRect CalculateTextSize(string text, SKRect boundingRect)
        {
            _paint.MeasureText(text, ref boundingRect);

            return boundingRect;
        }

        /// <summary>
        /// Converts FontSize from points to pixels as FontSize * DPI.Y / 72, so 12 with DPI.Y of
        /// 300 gives 50. A result of exactly zero, such as from an unset FontSize, falls back to
        /// 42.
        /// </summary>
        private void SetFontAttributes()
        {
            _paint.Color = FontColor;
            _paint.Typeface = GetFontFromMappedDictionary(FontFile);

            float calculatedFontSize = (FontSize * DPI.Y) / 72;
            _paint.TextSize = calculatedFontSize == 0.0f ? 42f : calculatedFontSize;
        }

        private SKRect getTextBounds()
        {
            var boundingRect = new SKRect();
            _paint.MeasureText(UserText, ref boundingRect);
            return boundingRect;
        }

        /// <summary>
        /// Returns false for a null UserText, so a placeholder is never reported as cropped.
        /// Reloads the font attributes first because the paint is shared, and caches the result in
        /// _isTextCropped.
        /// </summary>
        public bool IsTextCropped()
        {

            if (UserText == null)
                return false;

            SetFontAttributes();

            if (MultiLine)
            {
                // Multi-line text is wrapped and measured with the current font attributes.
                var rect = GetPixelRect();
                var lines = UserText.Split('\n', '\u2028')
                                    .SelectMany(l => SplitLine(_paint, rect.Width, l)).ToArray();
                _paint.GetFontMetrics(out SKFontMetrics fontMetrics);
                var totalHeight = (lines.Length * (fontMetrics.Descent - fontMetrics.Ascent)) +
                    ((lines.Length - 1) * fontMetrics.Leading);
                var longestLine = lines.Aggregate((max, cur) => max.Length > cur.Length ? max : cur);
                var longestLineSize = new SKRect();
                _paint.MeasureText(longestLine, ref longestLineSize);
                return _isTextCropped = longestLineSize.Width > rect.Width || totalHeight > rect.Height;
            }

            // Single-line text is measured whole, without wrapping, against both the width and the
            // height of the rectangle.
            var box = getTextBounds();
            return _isTextCropped = box.Width > GetPixelRect().Width || box.Height > GetPixelRect().Height;
        }

        /// <summary>
        /// Walks fontSizes from the last entry toward the first, assigning each while the text is
        /// still cropped; it stops at the first size that fits, at a zero entry, or when the array
        /// runs out, and then the first entry stays set even if still cropped. The first check uses
        /// the current FontSize, so nothing changes if the text already fits.
        /// </summary>
        public void DecreaseFontSizeToPreventCropping(int[] fontSizes)
        {
            int currentIndex = fontSizes.Length - 1;

            while (currentIndex >= 0 && IsTextCropped() && fontSizes[currentIndex] != 0)
            {
                FontSize = fontSizes[currentIndex];
                currentIndex--;
            }
        }
    }
}
