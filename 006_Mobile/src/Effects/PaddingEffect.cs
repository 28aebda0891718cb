using Xamarin.Forms;

namespace Mobile.Effects
{
    /// <summary>
    /// Routing effect that sets the inner padding of an entry's native text box. The platform
    /// resolves it by its ResolutionGroupName.EffectId name.
    /// </summary>
    public class PaddingEffect : RoutingEffect
    {
        public Thickness Padding { get; set; }

        public PaddingEffect() : base("Mobile.PaddingEffect")
        {
        }
    }
}
