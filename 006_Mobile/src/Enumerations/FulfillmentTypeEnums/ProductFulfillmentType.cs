using Mobile.Localization.Resx;

namespace Mobile.Enumerations.FulfillmentTypeEnums
{
    /// <summary>
    /// Why items of the cart cannot be fulfilled, with the texts of the popup that offers to take
    /// them out of the cart (option one, formatted with their names) or to pick another warehouse
    /// (option two). NotRemoteType: they cannot be shipped to the home address; NoneType: the
    /// chosen warehouse cannot make them.
    /// </summary>
    public sealed class ProductFulfillmentType
    {
        public static readonly ProductFulfillmentType NoneType = new ProductFulfillmentType(
            nameof(NoneType),
            "Not available at this warehouse",
            " cannot be made at this warehouse.",
            "Remove {0} from my cart",
            "Choose another warehouse");

        public static readonly ProductFulfillmentType NotRemoteType = new ProductFulfillmentType(
            nameof(NotRemoteType),
            "Not available for home delivery",
            " cannot be shipped to your home.",
            "Remove {0} from my cart",
            "Pick up at a warehouse");

        private readonly string _name;
        private readonly string[] _defaults;

        private ProductFulfillmentType(string name, string title, string description, string optionOne, string optionTwo)
        {
            _name = name;
            _defaults = new[] { title, description, optionOne, optionTwo };
        }

        public string AvailabilityTitleText => Text("AvailabilityTitle", 0);

        public string AvailabilityDescriptionText => Text("AvailabilityDescription", 1);

        public string OptionTypeOne => Text("OptionOne", 2);

        public string OptionTypeTwo => Text("OptionTwo", 3);

        /// <summary>
        /// The translation of Fulfillment{name}{part} when the app's resources have one.
        /// </summary>
        private string Text(string part, int index)
        {
            return AppResources.ResourceManager.GetString("Fulfillment" + _name + part, AppResources.Culture) ?? _defaults[index];
        }

        public override string ToString() => _name;
    }
}
