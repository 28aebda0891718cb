using Xamarin.Forms;

namespace Mobile.Behaviors
{
    /// <summary>
    /// Keeps an entry's text within its Mask: each X of the mask takes one typed character, any
    /// other mask character is inserted at its place, and text longer than the mask is cut.
    /// </summary>
    public class MaskedEntryBehavior : Behavior<Entry>
    {
        public string Mask { get; set; }

        protected override void OnAttachedTo(Entry bindable)
        {
            base.OnAttachedTo(bindable);
            bindable.TextChanged += OnTextChanged;
        }

        protected override void OnDetachingFrom(Entry bindable)
        {
            bindable.TextChanged -= OnTextChanged;
            base.OnDetachingFrom(bindable);
        }

        void OnTextChanged(object sender, TextChangedEventArgs e)
        {
            var entry = (Entry)sender;
            var text = e.NewTextValue;
            if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(Mask))
                return;

            if (text.Length > Mask.Length)
                text = text.Substring(0, Mask.Length);

            for (var i = 0; i < Mask.Length && i < text.Length; i++)
            {
                if (Mask[i] != 'X' && text[i] != Mask[i])
                    text = text.Insert(i, Mask[i].ToString());
            }
            var masked = text.Length > Mask.Length ? text.Substring(0, Mask.Length) : text;
            if (masked != entry.Text)
                entry.Text = masked;
        }
    }
}
