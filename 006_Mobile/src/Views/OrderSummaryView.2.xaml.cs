/*
 * Builds in code the list cell for one order item: a ViewCell holding a two-row grid whose top row
 * shows product, quantity, unit price and total price bound to the item's properties, and whose
 * bottom row, spanning all four columns, shows either a cancelled notice or estimated-time text.
 * Every style, color and converter comes from FindResource, which searches parentValues in order
 * and then the current Application, so LoadDataTemplate throws KeyNotFoundException when a key is
 * missing from all of them.
 */
using System.Collections.Generic;
using Mobile.Localization;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Mobile.Views {
    public partial class OrderSummaryView : ContentView {
        private sealed partial class OrderItemTemplateLoader {
            /// <summary>
            /// Each call returns a new ViewCell with its own controls, so cells share no state
            /// except the resource objects looked up through FindResource.
            /// </summary>
            internal object LoadDataTemplate() {
                var viewCell = new ViewCell();
                // The scope is created per call, so the two names registered below are registered
                // once in each cell's scope rather than repeatedly in one scope.
                var nameScope = new NameScope();
                NameScope.SetNameScope(viewCell, nameScope);

                var grid = new Grid {
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Margin = new Thickness(5d, 5d, 0d, 5d)
                };
                // Row 0 holds the four value labels and row 1 holds the status stack.
                grid.RowDefinitions.Add(new RowDefinition());
                grid.RowDefinitions.Add(new RowDefinition());
                // Star widths split the available width in the ratio 146:100:100:120. For example,
                // a 466-unit-wide grid gives columns of 146, 100, 100 and 120.
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(146d, GridUnitType.Star) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(100d, GridUnitType.Star) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(100d, GridUnitType.Star) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(120d, GridUnitType.Star) });

                // The product label sits inside a StackLayout so the 5-unit left and top margin
                // applies to the wrapper in column 0.
                var productLayout = new StackLayout { Margin = new Thickness(5d, 5d, 0d, 0d) };
                Grid.SetColumn(productLayout, 0);
                Grid.SetRow(productLayout, 0);
                var productLabel = new Label {
                    HorizontalTextAlignment = TextAlignment.Start,
                    VerticalTextAlignment = TextAlignment.Center
                };
                productLabel.SetBinding(Label.TextProperty, "Product");
                AutomationProperties.SetIsInAccessibleTree(productLabel, true);
                productLabel.Style = (Style)FindResource("MediumFontStyles");
                productLayout.Children.Add(productLabel);
                grid.Children.Add(productLayout);

                var quantityLabel = new Label {
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalTextAlignment = TextAlignment.Center
                };
                quantityLabel.SetBinding(Label.TextProperty, "Quantity");
                AutomationProperties.SetIsInAccessibleTree(quantityLabel, true);
                Grid.SetColumn(quantityLabel, 1);
                quantityLabel.Style = (Style)FindResource("MediumFontStyles");
                // Shifts the quantity text 12 units right within column 1.
                quantityLabel.Margin = new Thickness(12d, 0d, 0d, 0d);
                Grid.SetRow(quantityLabel, 0);
                grid.Children.Add(quantityLabel);

                var unitPriceLabel = new Label {
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalTextAlignment = TextAlignment.Center
                };
                unitPriceLabel.SetBinding(Label.TextProperty, "UnitPrice");
                AutomationProperties.SetIsInAccessibleTree(unitPriceLabel, true);
                Grid.SetColumn(unitPriceLabel, 2);
                unitPriceLabel.Style = (Style)FindResource("MediumFontStyles");
                Grid.SetRow(unitPriceLabel, 0);
                grid.Children.Add(unitPriceLabel);

                var totalPriceLabel = new Label {
                    HorizontalTextAlignment = TextAlignment.End,
                    VerticalTextAlignment = TextAlignment.Center
                };
                totalPriceLabel.SetBinding(Label.TextProperty, "TotalPrice");
                AutomationProperties.SetIsInAccessibleTree(totalPriceLabel, true);
                Grid.SetColumn(totalPriceLabel, 3);
                totalPriceLabel.Style = (Style)FindResource("MediumFontStyles");
                // End placement together with end text alignment and the 10-unit right margin
                // keeps the total against the right side of column 3.
                totalPriceLabel.HorizontalOptions = LayoutOptions.End;
                totalPriceLabel.Margin = new Thickness(0d, 0d, 10d, 0d);
                Grid.SetRow(totalPriceLabel, 0);
                grid.Children.Add(totalPriceLabel);

                var statusLayout = new StackLayout {
                    VerticalOptions = LayoutOptions.End,
                    Spacing = 0d
                };
                Grid.SetRow(statusLayout, 1);
                // Spanning all four columns lets the status text use the full cell width under the
                // value labels.
                Grid.SetColumnSpan(statusLayout, 4);
                Grid.SetColumn(statusLayout, 0);

                // The translated text is resolved once, when the cell is built, by calling
                // ProvideValue with no service provider.
                var cancelledLabel = new Label {
                    Text = (string)new TranslateExtension { Text = "Cancelled" }.ProvideValue(null),
                    Margin = new Thickness(0d, 0d, 0d, 0d)
                };
                // Shown only while IsCancelled is true. The two estimated-time labels bind the
                // same IsCancelled value through the BooleanInverter converter.
                cancelledLabel.SetBinding(VisualElement.IsVisibleProperty, "IsCancelled");
                cancelledLabel.VerticalTextAlignment = TextAlignment.Start;
                cancelledLabel.TextColor = (Color)FindResource("ColorWarning");
                cancelledLabel.Style = (Style)FindResource("MediumFontStyles");
                statusLayout.Children.Add(cancelledLabel);

                var estimatedTimeHeader = new Label();
                ((INameScope)nameScope).RegisterName("EstimatedTimeHeader", estimatedTimeHeader);
                // The StyleId is set to the registered name only when no StyleId has been
                // assigned.
                if (estimatedTimeHeader.StyleId == null) estimatedTimeHeader.StyleId = "EstimatedTimeHeader";
                estimatedTimeHeader.FontAttributes = FontAttributes.Bold;
                estimatedTimeHeader.Style = (Style)FindResource("MediumFontStyles");
                estimatedTimeHeader.SetBinding(Label.TextProperty, "EstimatedTimeHeaderText");
                estimatedTimeHeader.SetBinding(VisualElement.IsVisibleProperty,
                    new Binding("IsCancelled", converter: (IValueConverter)FindResource("BooleanInverter")));
                statusLayout.Children.Add(estimatedTimeHeader);

                var estimatedTimeBody = new Label();
                ((INameScope)nameScope).RegisterName("EstimatedTimeBody", estimatedTimeBody);
                if (estimatedTimeBody.StyleId == null) estimatedTimeBody.StyleId = "EstimatedTimeBody";
                estimatedTimeBody.Style = (Style)FindResource("SmallFontStyles");
                estimatedTimeBody.SetBinding(Label.TextProperty, "EstimatedTimeBodyText");
                // Fixed green rather than a resource color, unlike the ColorWarning used for the
                // cancelled label.
                estimatedTimeBody.TextColor = Color.Green;
                estimatedTimeBody.SetBinding(VisualElement.IsVisibleProperty,
                    new Binding("IsCancelled", converter: (IValueConverter)FindResource("BooleanInverter")));
                statusLayout.Children.Add(estimatedTimeBody);

                grid.Children.Add(statusLayout);
                viewCell.View = grid;
                return viewCell;
            }

            /// <summary>
            /// Returns the first match for key. It checks each entry of parentValues in order,
            /// using Resources for a VisualElement or an Application and skipping any other entry.
            /// </summary>
            private object FindResource(string key) {
                foreach (var value in parentValues) {
                    ResourceDictionary resources = null;
                    // The null check below covers an element whose Resources is null.
                    if (value is VisualElement element) resources = element.Resources;
                    else if (value is Application application) resources = application.Resources;
                    if (resources != null && resources.TryGetValue(key, out var resource)) return resource;
                }
                // The null-conditional yields null when there is no current Application, so the
                // lookup falls through to the exception.
                var appResources = Application.Current?.Resources;
                if (appResources != null && appResources.TryGetValue(key, out var appResource)) return appResource;
                // Reached only when no dictionary holds the key.
                throw new KeyNotFoundException($"StaticResource not found for key {key}");
            }
        }
    }
}
