using System.Text.RegularExpressions;
using Xamarin.Forms;

namespace Mobile.Behaviors
{
    /// <summary>
    /// Entry behavior that keeps IsValid in step with the text: valid when the text matches
    /// Pattern (or, with MatchMeansInvalid, when it does not). Empty text is left to the empty
    /// checks and counts as valid here.
    /// </summary>
    public abstract class ValidatorBehavior : Behavior<Entry>
    {
        protected abstract string Pattern { get; }

        protected virtual bool MatchMeansInvalid => false;

        public bool IsValid
        {
            get { return (bool)GetValue(IsValidProperty); }
            private set { SetValue(IsValidProperty, value); }
        }

        public static readonly BindableProperty IsValidProperty =
            BindableProperty.Create(nameof(IsValid), typeof(bool), typeof(ValidatorBehavior), true);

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
            IsValid = Validate(e.NewTextValue);
        }

        public bool Validate(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
                return true;
            var match = Regex.IsMatch(text.Trim(), Pattern, RegexOptions.IgnoreCase);
            return MatchMeansInvalid ? !match : match;
        }
    }

    public class EmailValidatorBehavior : ValidatorBehavior
    {
        protected override string Pattern => @"^[^@\s]+@[^@\s]+\.[^@\s]+$";
    }

    /// <summary>
    /// Ten digits (North American numbers), with or without a leading 1 and any spaces, dots,
    /// dashes or brackets between them.
    /// </summary>
    public class PhoneNumberValidatorBehavior : ValidatorBehavior
    {
        protected override string Pattern => @"^(\+?1[\s.-]?)?\(?\d{3}\)?[\s.-]?\d{3}[\s.-]?\d{4}$";
    }

    public class ZipCodeValidatorBehavior : ValidatorBehavior
    {
        protected override string Pattern => @"^\d{5}(-\d{4})?$";
    }

    public class PostalCodeValidatorBehavior : ValidatorBehavior
    {
        protected override string Pattern => @"^[A-Z]\d[A-Z][\s-]?\d[A-Z]\d$";
    }

    public class MembershipNumberValidatorBehavior : ValidatorBehavior
    {
        protected override string Pattern => @"^\d+$";
    }

    /// <summary>
    /// Invalid when the address line is a post office box (Settings.POBoxRegex, from the config).
    /// </summary>
    public class POBoxValidatorBehavior : ValidatorBehavior
    {
        protected override string Pattern => Helpers.Settings.POBoxRegex;

        protected override bool MatchMeansInvalid => true;
    }
}
