/*
 * Builds the envelope address form entirely in code and binds it to the page's binding context.
 * The form has a blank-envelope checkbox, a use-shipping-address checkbox, name, street, city and
 * postal-code entries, and a state picker. InitializeComponent relies on the static helpers below
 * for labels, entries, sections, resources and translated text. Tab indexes 1 to 7 run top to
 * bottom, from the two checkboxes to the postal code.
 */
using Mobile.Behaviors;
using Mobile.Effects;
using Mobile.Localization;
using Mobile.Models;
using Mobile.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using CheckBox = Mobile.Controls.CheckBox;

namespace Mobile.Views
{
	public partial class EnvelopeForm : ContentPage
	{
		// The views that InitializeComponent builds.
		private ToolbarItem CartToolbarItem;
		private Label BlankEnvelopeLabel, UseShippingAddressLabel, NameLabel, AddressLabel, CityLabel, StateLabel, ZipLabel;
		private Entry Name, Address, City, ZipCode;
		private Picker State;
		private Image DropdownArrow;
		private ScrollView FormScrollView;
		private Button EnvelopeActionButton;

		public EnvelopeForm()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			CartToolbarItem = new ToolbarItem();
			CartToolbarItem.SetBinding(MenuItem.IconProperty, "ToolbarIcon");
			CartToolbarItem.SetBinding(MenuItem.CommandProperty, "GoToCartCommand");
			ToolbarItems.Add(CartToolbarItem);

			var form = new StackLayout
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand
			};

			form.Children.Add(new Label
			{
				Text = Translate("EditEnvelope"),
				Style = GetResource<Style>("HeaderText"),
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Margin = new Thickness(14, 7, 14, 10)
			});

			BlankEnvelopeLabel = new Label
			{
				Text = Translate("BlankEnvelope"),
				Style = GetResource<Style>("LargeText"),
				Margin = new Thickness(13, 10, 12, 10),
				HorizontalOptions = LayoutOptions.StartAndExpand
			};
			var blankCheckBox = CreateCheckBox(BlankEnvelopeLabel, "UseBlank", "UseBlankCommand", 1);
			form.Children.Add(new StackLayout
			{
				Orientation = StackOrientation.Horizontal,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Children = { BlankEnvelopeLabel, blankCheckBox }
			});

			UseShippingAddressLabel = new Label
			{
				Text = Translate("UseShippingAddress"),
				Style = GetResource<Style>("LargeText"),
				HorizontalOptions = LayoutOptions.StartAndExpand,
				Margin = new Thickness(13, 10, 12, 10)
			};
			var savedCheckBox = CreateCheckBox(UseShippingAddressLabel, "UseSaved", "UseSavedCommand", 2);
			form.Children.Add(new StackLayout
			{
				Orientation = StackOrientation.Horizontal,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Children = { UseShippingAddressLabel, savedCheckBox }
			});

			NameLabel = CreateFieldLabel("Name");
			Name = new Entry { Placeholder = Translate("Name"), Keyboard = Keyboard.Create(KeyboardFlags.CapitalizeWord) };
			ConfigureEntry(Name, NameLabel, "Name", 3);
			form.Children.Add(CreateSection(NameLabel, Name));

			AddressLabel = CreateFieldLabel("Address");
			Address = new Entry { Placeholder = Translate("Address"), Keyboard = Keyboard.Create(KeyboardFlags.CapitalizeWord) };
			ConfigureEntry(Address, AddressLabel, "Street", 4);
			form.Children.Add(CreateSection(AddressLabel, Address));

			CityLabel = CreateFieldLabel("City");
			City = new Entry { Placeholder = Translate("City"), Keyboard = Keyboard.Create(KeyboardFlags.CapitalizeWord) };
			ConfigureEntry(City, CityLabel, "City", 5);
			form.Children.Add(CreateSection(CityLabel, City));

			StateLabel = new Label
			{
				Text = "",
				Style = GetResource<Style>("LargeText"),
				Margin = new Thickness(1, 0, 1, 2)
			};
			AutomationProperties.SetHelpText(StateLabel, Translate("State"));

			State = new Picker
			{
				HeightRequest = 38,
				WidthRequest = 350,
				Style = GetResource<Style>("Textbox"),
				FontSize = 18,
				FontFamily = "Roboto",
				TabIndex = 6,
				Margin = new Thickness(0, 2, 0, 0)
			};
			AutomationProperties.SetLabeledBy(State, StateLabel);
			AutomationProperties.SetName(State, Translate("State"));
			Grid.SetRow(State, 0);
			State.SetValue(AiForms.Effects.Border.OnProperty, true);
			State.SetValue(AiForms.Effects.Border.WidthProperty, 1d);
			State.SetValue(AiForms.Effects.Border.ColorProperty, Color.FromHex("#9C9C9C"));
			State.SetBinding(VisualElement.IsEnabledProperty, new Binding("UseBlank", converter: GetResource<IValueConverter>("BooleanInverter")));
			State.SetBinding(Picker.SelectedIndexProperty, "SelectedRegion");
			State.Effects.Add(new PaddingEffect { Padding = new Thickness(10, 0, 10, 0) });
			var pickerBehavior = new PickerCommandBehavior();
			pickerBehavior.SetBinding(PickerCommandBehavior.SelectionChangedCommandProperty, "PickerChangedCommand");
			State.Behaviors.Add(pickerBehavior);

			DropdownArrow = new Image
			{
				Source = "icon_dropdown_arrow.xml",
				WidthRequest = 20,
				HeightRequest = 20,
				HorizontalOptions = LayoutOptions.EndAndExpand,
				Margin = new Thickness(0, 0, 12, 0)
			};
			Grid.SetRow(DropdownArrow, 0);

			var stateGrid = new Grid();
			stateGrid.RowDefinitions.Add(new RowDefinition());
			stateGrid.Children.Add(State);
			stateGrid.Children.Add(DropdownArrow);
			form.Children.Add(CreateSection(StateLabel, stateGrid));

			ZipLabel = new Label
			{
				Text = Translate("SettingsZip"),
				Style = GetResource<Style>("LargeText"),
				HorizontalOptions = LayoutOptions.FillAndExpand
			};
			ZipCode = new Entry();
			ConfigureEntry(ZipCode, ZipLabel, "PostalCode", 7);
			form.Children.Add(CreateSection(ZipLabel, ZipCode));

			FormScrollView = new ScrollView { Content = form };

			EnvelopeActionButton = new Button
			{
				Style = GetResource<Style>("LargeButtonPrimary"),
				Text = Translate("Continue")
			};
			EnvelopeActionButton.Clicked += EnvelopeActionButton_Clicked;

			Content = new StackLayout
			{
				Children =
				{
					FormScrollView,
					new StackLayout { Children = { EnvelopeActionButton } }
				}
			};
		}

		/// <summary>
		/// Each checkbox binds both its checked state and its command to paths on the binding
		/// context, and it takes its accessible name from the label beside it.
		/// </summary>
		private static CheckBox CreateCheckBox(Label label, string checkedPath, string commandPath, int tabIndex)
		{
			var checkBox = new CheckBox
			{
				HorizontalOptions = LayoutOptions.End,
				VerticalOptions = LayoutOptions.Center,
				BackgroundColor = Color.Transparent,
				TabIndex = tabIndex,
				Margin = new Thickness(0)
			};
			AutomationProperties.SetLabeledBy(checkBox, label);
			AutomationProperties.SetIsInAccessibleTree(checkBox, true);
			checkBox.SetBinding(CheckBox.CheckedProperty, checkedPath);
			checkBox.SetBinding(CheckBox.CheckedCommandProperty, commandPath);
			return checkBox;
		}

		private static Label CreateFieldLabel(string textKey)
		{
			return new Label
			{
				Text = Translate(textKey),
				Style = GetResource<Style>("LargeText"),
				HorizontalOptions = LayoutOptions.Start,
				Margin = new Thickness(1, 0, 1, 2)
			};
		}

		/// <summary>
		/// Text binds two-way to the given path. IsEnabled binds to UseBlank through the
		/// BooleanInverter converter, the same binding the state picker uses.
		/// </summary>
		private static void ConfigureEntry(Entry entry, Label label, string textPath, int tabIndex)
		{
			AutomationProperties.SetLabeledBy(entry, label);
			entry.Margin = new Thickness(0, 2, 0, 0);
			entry.Style = GetResource<Style>("Textbox");
			entry.SetBinding(Entry.TextProperty, textPath, BindingMode.TwoWay);
			entry.SetBinding(VisualElement.IsEnabledProperty, new Binding("UseBlank", converter: GetResource<IValueConverter>("BooleanInverter")));
			entry.TabIndex = tabIndex;
			entry.Effects.Add(new PaddingEffect { Padding = new Thickness(10, 0, 10, 0) });
		}

		/// <summary>
		/// A vertical StackLayout, so the label sits above its input.
		/// </summary>
		private static StackLayout CreateSection(View label, View input)
		{
			return new StackLayout
			{
				Style = GetResource<Style>("TextboxMargin"),
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Children = { label, input }
			};
		}

		private static T GetResource<T>(string key)
		{
			// The cast throws if the stored resource is not a T.
			return (T)Application.Current.Resources[key];
		}

		private static string Translate(string key)
		{
			// Calls the markup extension directly with no service provider, so each string is
			// resolved once, when the page is built.
			return (string)((IMarkupExtension)new TranslateExtension { Text = key }).ProvideValue(null);
		}
	}
}
