/*
 * Builds one horizontal row of a discount list template in code. The row holds a label bound to
 * Description, a small help button shown by HasBalance, and a translated "Remove" label that
 * reacts to taps. Click and tap events go to handlers on the owning view, so root must be set
 * before LoadDataTemplate runs. Styles and colours come from FindResource, which tries
 * parentValues, then root, then the application.
 */
using Mobile.Localization;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace Mobile.Views
{
	public partial class OrderSummaryView
	{
		private sealed class DiscountTemplateLoader
		{
			/// <summary>
			/// FindResource searches these in array order and returns the first match, so earlier
			/// entries override later ones.
			/// </summary>
			internal object[] parentValues;
			internal OrderSummaryView root;

			internal object LoadDataTemplate()
			{
				var item = new StackLayout
				{
					StyleId = "Item",
					Orientation = StackOrientation.Horizontal,
					Margin = new Thickness(0, 0, 0, 10),
					IsVisible = true
				};

				var editForPickUp = new Label { StyleId = "EditForPickUp" };

				// A fresh scope per row keeps the names "Item" and "EditForPickUp" apart when the
				// template is created many times.
				var nameScope = new NameScope();
				NameScope.SetNameScope(item, nameScope);
				((INameScope)nameScope).RegisterName("Item", item);
				((INameScope)nameScope).RegisterName("EditForPickUp", editForPickUp);

				var description = new Label();
				description.SetBinding(Label.TextProperty, "Description");
				description.Style = (Style)FindResource("MediumFontStyles");
				item.Children.Add(description);

				var helpButton = new ImageButton();
				// The help button is shown only when the bound item's HasBalance is true.
				helpButton.SetBinding(VisualElement.IsVisibleProperty, "HasBalance");
				helpButton.Clicked += root.ImageButton_OnClicked;
				helpButton.VerticalOptions = LayoutOptions.Start;
				helpButton.Margin = new Thickness(5, 1, 0, 0);
				helpButton.HeightRequest = 18;
				helpButton.WidthRequest = 18;
				helpButton.BackgroundColor = (Color)FindResource("TransparentBkgd");
				helpButton.Source = "icon_help.xml";
				item.Children.Add(helpButton);

				editForPickUp.Text = (string)((IMarkupExtension)new TranslateExtension { Text = "Remove" }).ProvideValue(null);
				editForPickUp.HorizontalOptions = LayoutOptions.EndAndExpand;
				editForPickUp.TextColor = (Color)FindResource("ColorPrimary");

				var tapGestureRecognizer = new TapGestureRecognizer();
				tapGestureRecognizer.SetValue(AutomationProperties.IsInAccessibleTreeProperty, (bool?)true);
				tapGestureRecognizer.Tapped += root.TapGestureRecognizer_OnTapped;
				editForPickUp.GestureRecognizers.Add(tapGestureRecognizer);
				item.Children.Add(editForPickUp);

				return item;
			}

			private object FindResource(string key)
			{
				if (parentValues != null)
				{
					foreach (var parent in parentValues)
					{
						if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out var value))
							return value;
					}
				}

				if (root?.Resources != null && root.Resources.TryGetValue(key, out var rootValue))
					return rootValue;

				// This uses the indexer instead of TryGetValue, so a key that is found nowhere is
				// not silently turned into null here.
				return Application.Current.Resources[key];
			}
		}
	}
}
