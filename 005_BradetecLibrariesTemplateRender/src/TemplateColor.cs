/*
 * Wraps a SkiaSharp SKColor in a struct that can be built from a packed value, channel bytes or
 * text, exposes the channels read-only and converts implicitly to and from SKColor by copying the
 * four channels.
 */
using System;
using SkiaSharp;

namespace Bradetec.Libraries.TemplateRender
{
    public struct TemplateColor
    {

        private SKColor _color;

        public TemplateColor(UInt32 value)
        {
            _color = new SKColor(value);

        }

        public TemplateColor( string code)
        {
            // A struct constructor must assign every field before calling an instance method, so
            // _color is set before Parse; a failed parse is not reported here or by the Code
            // setter.
            _color = new SKColor();
            Parse(code);
        }

        public TemplateColor(byte red, byte green, byte blue)
        {
            _color = new SKColor(red,green,blue);
        }

        public TemplateColor(byte red, byte green, byte blue, byte alpha)
        {
            _color = new SKColor(red, green, blue,alpha);
        }

        public byte Green => _color.Green;
        public byte Red => _color.Red;
        public byte Alpha => _color.Alpha;
        public byte Blue => _color.Blue;

        public string Code {
            get => ToString();
            set => Parse(value);
        }

        public override string ToString()
        {
            return _color.ToString();
        }

        public bool Parse (string code)
        {
            // The out argument always overwrites the stored color, so on a false return the
            // previous color is not kept.
            return SKColor.TryParse(code, out _color);
        }

        public static implicit operator SKColor(TemplateColor color)
        {
            return new SKColor(color.Red, color.Green, color.Blue, color.Alpha);
        }

        public static implicit operator TemplateColor(SKColor color)
        {
            return new TemplateColor(color.Red, color.Green, color.Blue, color.Alpha);
        }
    }
}
