// Stand-in for Forms9Patch.Label and AutoFit: a Xamarin.Forms label that keeps its fitting mode.
namespace Forms9Patch
{
    public enum AutoFit
    {
        None,
        Width,
        Lines
    }

    public class Label : Xamarin.Forms.Label
    {
        public AutoFit AutoFit { get; set; }
    }
}
