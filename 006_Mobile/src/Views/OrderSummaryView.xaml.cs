/*
 * Builds the order summary in code: column headers, a disabled list of ordered items bound to
 * OrderItems, side-by-side caption and value stacks for subtotal, shipping, promo code, tax and
 * total, and a promo code entry above the list of applied discounts. Every binding is by property
 * name on the inherited BindingContext. The discount handlers act only when that context is a
 * VerifyOrderPageViewModel. They set its SelectedItem before running a command, so the command
 * works on the tapped row.
 */
using System;
using Newtonsoft.Json;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Bradetec.Libraries.Caching;
using Bradetec.Libraries.Common;
using Bradetec.Libraries.Localization;

using Mobile.Behaviors;
using Mobile.Effects;
using Mobile.Helpers;
using Mobile.ViewModels;

namespace Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OrderSummaryView : ContentView
    {
        #region Elements

        // The views that InitializeComponent builds.
        private ListView orderList;
        private CollectionView collectionView;
        private Grid EntryField;
        private Entry entry;
        private Label SubTotalLabel, shiplabel, PromoCodeHeading, TaxLabel, TotalLabel;
        /// <summary>
        /// Captions and values sit in two separate vertical stacks. Each pair binds IsVisible to
        /// the same property (HasShipping, PromoCodeToRemove), so a hidden caption also hides its
        /// value.
        /// </summary>
        private Label SubTotal, shipvalue, PromoCodeApplied, Tax, Total;
        private Span ShippingMethod, TaxRate;

        // The names the order details page uses for them.
        public Label PromoCodeTitle => PromoCodeHeading;
        public Label PromoCodeText => PromoCodeApplied;
        public Grid EntryContainer => EntryField;
        public Label SubTotalText => SubTotal;
        public Label TaxText => Tax;
        public Label Shiplabel => shiplabel;
        public Label ShipText => shipvalue;
        public Span OrderShippingMethodText => ShippingMethod;
        public Label TotalText => Total;

        private sealed partial class OrderItemTemplateLoader
        {
            internal object[] parentValues;
            internal OrderSummaryView root;
        }

        #endregion

        #region Overriden Methods

        public OrderSummaryView()
        {
            // The tree is built before any BindingContext exists, so the bindings take effect only
            // once a context is assigned or inherited.
            InitializeComponent();
        }

        #endregion

        #region Layout

        private void InitializeComponent()
        {
            var content = new StackLayout { Spacing = 0 };

            // Column headers of the order list
            var headerStack = new StackLayout();

            var headerGrid = new Grid { Margin = new Thickness(0, -5, 0, 0) };
            headerGrid.RowDefinitions.Add(new RowDefinition());
            headerGrid.RowDefinitions.Add(new RowDefinition());
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(110) });
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(100, GridUnitType.Star) });
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(100, GridUnitType.Star) });
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(120, GridUnitType.Star) });

            var productHeader = new Label
            {
                Text = Translate("Product"),
                FontFamily = "sans-serif-medium",
                Style = Resource<Style>("MediumFontStyles"),
                HorizontalTextAlignment = TextAlignment.Start,
                Margin = new Thickness(12, 0, 0, 0)
            };
            headerGrid.Children.Add(productHeader, 0, 1);

            var quantityHeader = new Label
            {
                Text = Translate("Quantity"),
                FontFamily = "sans-serif-medium",
                Style = Resource<Style>("MediumFontStyles"),
                HorizontalTextAlignment = TextAlignment.Center,
                Margin = new Thickness(12, 0, 0, 0)
            };
            AutomationProperties.SetName(quantityHeader, Translate("Qty"));
            AutomationProperties.SetHelpText(quantityHeader, Translate("Qty"));
            headerGrid.Children.Add(quantityHeader, 1, 1);

            var unitPriceHeader = new Label
            {
                Text = Translate("UnitPrice"),
                Style = Resource<Style>("MediumFontStyles"),
                FontFamily = "sans-serif-medium",
                HorizontalTextAlignment = TextAlignment.Center,
                Margin = new Thickness(0, 0, 1, 0)
            };
            headerGrid.Children.Add(unitPriceHeader, 2, 1);

            var totalPriceHeader = new Label
            {
                Text = Translate("TotalPrice"),
                Style = Resource<Style>("MediumFontStyles"),
                FontFamily = "sans-serif-medium",
                HorizontalTextAlignment = TextAlignment.End,
                Margin = new Thickness(0, 0, 12, 4)
            };
            headerGrid.Children.Add(totalPriceHeader, 3, 1);

            headerStack.Children.Add(headerGrid);
            headerStack.Children.Add(new BoxView
            {
                BackgroundColor = Resource<Color>("ColorSeparator"),
                HeightRequest = 1,
                Margin = new Thickness(0, -10, 0, 0)
            });
            content.Children.Add(headerStack);

            // Ordered items
            orderList = new ListView
            {
                IsEnabled = false,
                HasUnevenRows = false,
                Margin = new Thickness(0),
                RowHeight = Device.RuntimePlatform == Device.Android ? 160 : 0
            };
            orderList.SetBinding(ListView.ItemsSourceProperty, "OrderItems");
            AutomationProperties.SetName(orderList, "OrderSummaryView-OrderList");
            orderList.Behaviors.Add(new AutoHeightBehavior());
            var orderItemTemplate = new DataTemplate();
            var orderItemLoader = new OrderItemTemplateLoader
            {
                parentValues = new object[] { orderItemTemplate, orderList, content, this },
                root = this
            };
            orderItemTemplate = new DataTemplate(orderItemLoader.LoadDataTemplate);
            orderList.ItemTemplate = orderItemTemplate;
            content.Children.Add(orderList);

            content.Children.Add(new BoxView
            {
                BackgroundColor = Resource<Color>("ColorSeparator"),
                HeightRequest = 1,
                Margin = new Thickness(0)
            });

            // Totals
            var totalsStack = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Margin = new Thickness(0, 10, 0, 0)
            };

            var captionStack = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Margin = new Thickness(12, 0, 0, 0)
            };

            SubTotalLabel = new Label
            {
                Text = Translate("SubTotal"),
                Style = Resource<Style>("MediumFontStyles"),
                Margin = new Thickness(0, 0, 0, 5)
            };
            AutomationProperties.SetHelpText(SubTotalLabel, Translate("SubTotal"));
            SubTotalLabel.SetBinding(AutomationProperties.NameProperty, "summary.SubTotal");
            captionStack.Children.Add(SubTotalLabel);

            var shippingCaption = new Span
            {
                Text = Translate("Shipping"),
                Style = Resource<Style>("MediumFontStyles")
            };
            ShippingMethod = new Span { Style = Resource<Style>("MediumFontStyles") };
            ShippingMethod.SetBinding(Span.TextProperty, "ShippingMethodText", BindingMode.OneWay);
            ShippingMethod.SetBinding(AutomationProperties.HelpTextProperty, "summary.ShippingMethod", BindingMode.OneWay);
            ShippingMethod.SetBinding(AutomationProperties.NameProperty, "summary.Shipping");
            shiplabel = new Label
            {
                Margin = new Thickness(0, 0, 0, 5),
                FormattedText = new FormattedString
                {
                    Spans =
                    {
                        shippingCaption,
                        new Span { Text = "  " },
                        new Span { Text = "(" },
                        ShippingMethod,
                        new Span { Text = ")" }
                    }
                }
            };
            shiplabel.SetBinding(VisualElement.IsVisibleProperty, "HasShipping");
            captionStack.Children.Add(shiplabel);

            PromoCodeHeading = new Label
            {
                Margin = new Thickness(0, 0, 0, 5),
                Text = Translate("PromoCode"),
                Style = Resource<Style>("MediumFontStyles"),
                TextColor = Color.Green
            };
            PromoCodeHeading.SetBinding(VisualElement.IsVisibleProperty, "PromoCodeToRemove");
            captionStack.Children.Add(PromoCodeHeading);

            var taxCaption = new Span
            {
                Text = Translate("Tax"),
                Style = Resource<Style>("MediumFontStyles")
            };
            TaxRate = new Span { Style = Resource<Style>("MediumFontStyles") };
            TaxRate.SetBinding(Span.TextProperty, "TaxRateText", BindingMode.OneWay);
            TaxRate.SetBinding(AutomationProperties.HelpTextProperty, "summary.TaxRate", BindingMode.OneWay);
            TaxRate.SetBinding(AutomationProperties.NameProperty, "summary.TaxRate");
            TaxLabel = new Label
            {
                Margin = new Thickness(0, 0, 0, 10),
                FormattedText = new FormattedString
                {
                    Spans =
                    {
                        taxCaption,
                        new Span { Text = "  " },
                        TaxRate
                    }
                }
            };
            captionStack.Children.Add(TaxLabel);

            TotalLabel = new Label
            {
                Text = Translate("Total"),
                FontAttributes = FontAttributes.Bold,
                Style = Resource<Style>("MediumFontStyles"),
                Margin = new Thickness(0, 0, 0, 5)
            };
            AutomationProperties.SetHelpText(TotalLabel, Translate("Total"));
            TotalLabel.SetBinding(AutomationProperties.NameProperty, "summary.Total", BindingMode.OneWay);
            captionStack.Children.Add(TotalLabel);

            totalsStack.Children.Add(captionStack);

            var valueStack = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                Margin = new Thickness(0, 0, 12, 0)
            };

            SubTotal = new Label
            {
                HorizontalTextAlignment = TextAlignment.End,
                Style = Resource<Style>("MediumFontStyles"),
                Margin = new Thickness(0, 0, 0, 5)
            };
            SubTotal.SetBinding(Label.TextProperty, "SubTotalText");
            valueStack.Children.Add(SubTotal);

            shipvalue = new Label
            {
                HorizontalTextAlignment = TextAlignment.End,
                Style = Resource<Style>("MediumFontStyles"),
                Margin = new Thickness(0, 0, 0, 5)
            };
            shipvalue.SetBinding(VisualElement.IsVisibleProperty, "HasShipping");
            shipvalue.SetBinding(Label.TextProperty, "ShippingText");
            valueStack.Children.Add(shipvalue);

            PromoCodeApplied = new Label
            {
                HorizontalTextAlignment = TextAlignment.End,
                Style = Resource<Style>("MediumFontStyles"),
                TextColor = Resource<Color>("ColorCheckBox")
            };
            PromoCodeApplied.SetBinding(VisualElement.IsVisibleProperty, "PromoCodeToRemove");
            PromoCodeApplied.SetBinding(Label.TextProperty, "PromoCodeText");
            valueStack.Children.Add(PromoCodeApplied);

            Tax = new Label
            {
                HorizontalTextAlignment = TextAlignment.End,
                Style = Resource<Style>("MediumFontStyles"),
                Margin = new Thickness(0, 0, 0, 5)
            };
            Tax.SetBinding(Label.TextProperty, "TaxText");
            valueStack.Children.Add(Tax);

            valueStack.Children.Add(new BoxView
            {
                WidthRequest = 20,
                HeightRequest = 1,
                BackgroundColor = Resource<Color>("ColorSeparator")
            });

            Total = new Label
            {
                HorizontalTextAlignment = TextAlignment.End,
                FontAttributes = FontAttributes.Bold,
                Style = Resource<Style>("MediumFontStyles"),
                Margin = new Thickness(0, 0, 0, 5)
            };
            Total.SetBinding(Label.TextProperty, "TotalText");
            valueStack.Children.Add(Total);

            totalsStack.Children.Add(valueStack);
            content.Children.Add(totalsStack);

            // Promo code entry
            EntryField = new Grid { Margin = new Thickness(10, 5, 10, 0) };
            EntryField.SetBinding(VisualElement.IsVisibleProperty, "PromoEntryVisible");
            EntryField.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            EntryField.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            var promoTitle = new Label { Style = Resource<Style>("LargeFontStyles") };
            promoTitle.SetBinding(Label.TextProperty, new Binding("PromoTitle", converter: Resource<IValueConverter>("ColonConverter")));
            EntryField.Children.Add(promoTitle, 0, 0);

            var promoStack = new StackLayout();
            Grid.SetRow(promoStack, 1);

            var promoInputStack = new StackLayout { Orientation = StackOrientation.Horizontal };

            entry = new Entry
            {
                AutomationId = "PromoCode_Entry",
                TabIndex = 1,
                Placeholder = Translate("PromoCodeHeading"),
                Style = Resource<Style>("PromoTextBox"),
                WidthRequest = 230,
                Keyboard = Keyboard.Create(KeyboardFlags.CapitalizeCharacter)
            };
            FlexLayout.SetAlignSelf(entry, FlexAlignSelf.Start);
            AutomationProperties.SetIsInAccessibleTree(entry, true);
            entry.Focused += Entry_OnFocused;
            entry.Unfocused += Entry_OnUnfocused;
            entry.SetBinding(Entry.TextProperty, "PromoEnteredByUser", BindingMode.TwoWay);
            entry.Effects.Add(new PaddingEffect { Padding = new Thickness(10, 0, 10, 0) });
            promoInputStack.Children.Add(entry);

            var applyPromoButton = new Button
            {
                Text = Translate("ApplyPromo"),
                HeightRequest = 38,
                BackgroundColor = Resource<Color>("ColorButtonSecondaryBackgroundColor"),
                TextColor = Resource<Color>("ColorPrimary"),
                HorizontalOptions = LayoutOptions.End,
                Margin = new Thickness(10, 0, 0, 0),
                MinimumHeightRequest = 110,
                CornerRadius = 0,
                Padding = new Thickness(5, 0, 5, 0)
            };
            applyPromoButton.SetBinding(Button.CommandProperty, "ApplyPromoCodeCommand");
            promoInputStack.Children.Add(applyPromoButton);

            promoStack.Children.Add(promoInputStack);

            collectionView = new CollectionView();
            collectionView.SetBinding(ItemsView.ItemsSourceProperty, "AppliedDiscounts");
            collectionView.SetBinding(SelectableItemsView.SelectedItemProperty, "SelectedItem", BindingMode.OneWayToSource);
            Grid.SetRow(collectionView, 0);
            collectionView.SetBinding(VisualElement.HeightRequestProperty, "CollectionHeight");
            var discountTemplate = new DataTemplate();
            var discountLoader = new DiscountTemplateLoader
            {
                parentValues = new object[] { discountTemplate, collectionView, promoStack, EntryField, content, this },
                root = this
            };
            discountTemplate = new DataTemplate(discountLoader.LoadDataTemplate);
            collectionView.ItemTemplate = discountTemplate;
            promoStack.Children.Add(collectionView);

            EntryField.Children.Add(promoStack);
            content.Children.Add(EntryField);

            content.Children.Add(new BoxView
            {
                BackgroundColor = Resource<Color>("ColorSeparator"),
                HeightRequest = 1,
                Margin = new Thickness(0)
            });

            Content = content;
        }

        private static string Translate(string key)
        {
            // Runs the markup extension outside XAML with a null service provider, and casts its
            // result to string.
            return (string)((IMarkupExtension)new Mobile.Localization.TranslateExtension { Text = key }).ProvideValue(null);
        }

        private static T Resource<T>(string key)
        {
            // A missing key or a value of another type makes this throw, so each key used while
            // building the layout must exist in the application resources.
            return (T)Application.Current.Resources[key];
        }

        #endregion

        #region Discount Events

        /// <summary>
        /// The help button of a discount with a balance (a gift card) shows that balance.
        /// </summary>
        private void ImageButton_OnClicked(object sender, EventArgs e)
        {
            // The sender's BindingContext is the discount row's item. If that item is not a
            // PromoCode, SelectedItem is set to null before the command runs.
            if (BindingContext is VerifyOrderPageViewModel viewModel && sender is BindableObject row)
            {
                viewModel.SelectedItem = row.BindingContext as Models.PromoCode;
                viewModel.ShowBalanceCommand.Execute(null);
            }
        }

        /// <summary>
        /// "Remove" on a discount row takes that promo code off the order.
        /// </summary>
        private void TapGestureRecognizer_OnTapped(object sender, EventArgs e)
        {
            if (BindingContext is VerifyOrderPageViewModel viewModel && sender is BindableObject row)
            {
                viewModel.SelectedItem = row.BindingContext as Models.PromoCode;
                viewModel.RemovePromoCodeCommand.Execute(null);
            }
        }

        #endregion

        #region Entry Events

        private void Entry_OnFocused(object sender, FocusEventArgs e)
        {
            if (sender is Entry entry)
            {
                // This colour and the one set on unfocus come from ColorUtils.AppColors, not from
                // the application resources.
                entry.BackgroundColor = ColorUtils.AppColors["ColorTextBoxEnabled"];
            }
        }

        private void Entry_OnUnfocused(object sender, FocusEventArgs e)
        {
            if (sender is Entry entry)
            {
                entry.BackgroundColor = ColorUtils.AppColors["ColorTextBoxDisabledBackground"];
            }
        }

        #endregion
    }
}
