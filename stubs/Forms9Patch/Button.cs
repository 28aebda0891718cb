// Stand-in for Forms9Patch.Button: a Xamarin.Forms button with an outline colour.
using Xamarin.Forms;

namespace Forms9Patch
{
    public class Button : Xamarin.Forms.Button
    {
        public Color OutlineColor
        {
            get => BorderColor;
            set => BorderColor = value;
        }
    }
}
