/*
 * Runs a guided walkthrough over a page. It shows a Forms9Patch BubblePopup with a message and a
 * Next button beside each registered view in turn, painting that view white over a grey-tinted
 * page. A last bubble points at an info icon with a Done button. CheckGuidedNavInitiation starts
 * the walkthrough the first time a product type name is missing from the settings list: it records
 * the name and shows a tip modal whose OK button begins the tooltips. _elements, _messages and
 * _currentPosition drive the sequence, so StartTooltips needs the arrays set through
 * ToolTipInit(View[], string[]). The page stays disabled until the sequence ends or Dispose runs.
 */
using System;
using Bradetec.Libraries.Common.Models.Product;
using Forms9Patch;
using Mobile.Helpers;
using Mobile.Localization.Resx;
using Xamarin.Forms;

namespace Mobile.Controls
{
    public class Tooltip : Xamarin.Forms.ContentPage
    {
        /// <summary>
        /// The wrapped page content, which is tinted and disabled while the walkthrough runs.
        /// </summary>
        private View _page;
        /// <summary>
        /// Bounds of the most recent target, applied again through Layout when the walkthrough
        /// moves on.
        /// </summary>
        private Rectangle _targetLayout;
        /// <summary>
        /// Parallel arrays: message i describes element i, so both must have matching lengths.
        /// </summary>
        private View[] _elements;
        private string[] _messages;
        ModalPopup _modalPopup;
        BubblePopup _tooltip;
        /// <summary>
        /// The view currently painted white; it is cleared when highlighting is turned off.
        /// </summary>
        private View _highlightedObject;
        private bool _layoutDisabled = false;
        /// <summary>
        /// Set once tooltips start, so that StartTooltips does not open the first bubble again;
        /// Tooltip_FinishAction resets it.
        /// </summary>
        private bool _infoIconTapped = false;
        /// <summary>
        /// Index into _elements; it goes one past the last element once the info-icon bubble is
        /// shown, and NextTooltipElement treats that as the end.
        /// </summary>
        private int _currentPosition = 0;
        private View _infoIcon;
        /// <summary>
        /// Background of the current element captured before it is highlighted, restored by
        /// GoToNextTooltip when moving on.
        /// </summary>
        private Color _previousHighlightColor;
        /// <summary>
        /// The product check runs at construction, so the tip modal can appear as soon as the
        /// tooltip is created.
        /// </summary>
        public Tooltip(View infoIcon, View page)
        {
            _page = page;
            _infoIcon = infoIcon;

            CheckGuidedNavInitiation();
        }

        /// <summary>
        /// Every bubble's button, Next or Done, ends here; the current bubble is hidden before
        /// NextTooltipElement creates the next one.
        /// </summary>
        void Btn_Clicked(object sender, EventArgs e)
        {
            _tooltip.IsVisible = false;

            NextTooltipElement();
        }

        /// <summary>
        /// Branches on _currentPosition. With 3 elements, positions 0 and 1 advance to the next
        /// element, position 2 shows the info-icon bubble and moves to 3, and a click at 3 ends the
        /// walkthrough.
        /// </summary>
        void NextTooltipElement()
        {
            if (_currentPosition < _elements.Length - 1)
            {
                _targetLayout = new Rectangle(_elements[_currentPosition].X, _elements[_currentPosition].Y,
                    _elements[_currentPosition].Width, _elements[_currentPosition].Height);

                _elements[_currentPosition].Layout(_targetLayout);

                GoToNextTooltip();
            }
            else if (_currentPosition == _elements.Length - 1)
            {
                _elements[_currentPosition].Layout(_targetLayout);

                InfoIconDoneEvent();
            }
            else if (_currentPosition > _elements.Length - 1)
            {
                SetLayoutActive(true);
                Tooltip_FinishAction();
            }
        }

        /// <summary>
        /// Moves the position past the last element, so the next click takes the finishing branch.
        /// </summary>
        void InfoIconDoneEvent()
        {
            ToolTipInit(AppResources.InfoIconToolTipMessage, AppResources.TooltipDoneCommand, _infoIcon);
            _currentPosition++;
        }

        void GoToNextTooltip()
        {
            // The colour is restored before the increment because it was captured for the element
            // being left.
            _elements[_currentPosition].BackgroundColor = _previousHighlightColor;
            _currentPosition++;
            HighLightController(_elements[_currentPosition]);
            var message = _messages[_currentPosition];
            ToolTipInit(message, AppResources.TooltipNextCommand, _elements[_currentPosition]);
        }

        /// <summary>
        /// When a known product type's Settings flag is true, its name is added to the list first,
        /// which marks it as seen and suppresses the walkthrough.
        /// </summary>
        public void CheckGuidedNavInitiation()
        {
            if (App.IsWorkingProductType(ProductType.PhotoBook))
            {
                if (Settings.PhotoBookGuidedNavigation)
                {
                    Settings.AddProductToGuidedNavigationList(App.WorkingProduct.Type.Name);
                }
            }
            else if (App.IsWorkingProductType(ProductType.Print))
            {
                if (Settings.PrintGuidedNavigation)
                {
                    Settings.AddProductToGuidedNavigationList(App.WorkingProduct.Type.Name);
                }
            }
            else if (App.IsWorkingProductType(ProductType.Acrylic))
            {
                if (Settings.AcrylicGuidedNavigation)
                {
                    Settings.AddProductToGuidedNavigationList(App.WorkingProduct.Type.Name);
                }
            }
            else if (App.IsWorkingProductType(ProductType.MetalPanel))
            {
                if (Settings.MetalPanelGuidedNavigation)
                {
                    Settings.AddProductToGuidedNavigationList(App.WorkingProduct.Type.Name);
                }
            }
            else if (App.IsWorkingProductType(ProductType.Canvas))
            {
                if (Settings.CanvasGuidedNavigation)
                {
                    Settings.AddProductToGuidedNavigationList(App.WorkingProduct.Type.Name);
                }
            }
            else if (App.IsWorkingProductType(ProductType.Mug))
            {
                if (Settings.MugGuidedNavigation)
                {
                    Settings.AddProductToGuidedNavigationList(App.WorkingProduct.Type.Name);
                }
            }
            // A name not yet in the list is recorded before starting, so the walkthrough runs once
            // per product type name.
            if (Settings.IsProductInGuidedNavigationList(App.WorkingProduct.Type.Name) == false)
            {
                Settings.AddProductToGuidedNavigationList(App.WorkingProduct.Type.Name);
                StartGuidedNavigation();
            }
        }

        /// <summary>
        /// skipCropMessage true goes straight to the tooltips; otherwise a tip modal is shown and
        /// its OK button starts them.
        /// </summary>
        public void StartGuidedNavigation(bool skipCropMessage = false)
        {
            if (skipCropMessage)
            {
                BeginToolTips_Event(null, null);
            }
            else
            {
                var okayButton = new Forms9Patch.Button()
                {
                    Padding = 5,
                    Text = AppResources.OK,
                    TextColor = Color.FromHex("#3071A9"),
                    OutlineColor = Color.White,
                    FontSize = 13,
                    FontFamily="Roboto",
                    AutomationId = AppResources.OK
                };

                AutomationProperties.SetIsInAccessibleTree(okayButton, true);
                AutomationProperties.SetHelpText(okayButton, okayButton.Text);

                okayButton.Clicked += BeginToolTips_Event;

                var tipTitle = new Xamarin.Forms.Label { Text = AppResources.Tip, FontSize = 16, FontFamily = "Roboto", FontAttributes = FontAttributes.Bold, TextColor = Color.FromHex("#000000") };
                tipTitle.HorizontalOptions = LayoutOptions.CenterAndExpand;
                tipTitle.AutomationId = AppResources.Tip;

                var tipMessage = new Xamarin.Forms.Label { Text = AppResources.TipMessage, FontSize = 13, FontFamily = "Roboto", TextColor = Color.FromHex("#000000") };
                tipMessage.HorizontalOptions = LayoutOptions.CenterAndExpand;
                tipMessage.AutomationId = AppResources.TipMessage;

                var space = new BoxView { Color = Color.FromHex("#08141F") };
                space.HeightRequest = 0.5;
                space.WidthRequest = 270;
                space.Margin = new Thickness(0, 10, 0, 10);
                space.HorizontalOptions = LayoutOptions.CenterAndExpand;

                // CancelOnPageOverlayTouch false means only the OK button closes the modal.
                _modalPopup = new ModalPopup
                {
                    Content = new Xamarin.Forms.StackLayout
                    {
                        Children =
                    {
                        tipTitle,
                        tipMessage,
                        space,
                        okayButton
                    }
                    },
                    OutlineRadius = 0,
                    Margin = 10,
                    CancelOnPageOverlayTouch = false,
                };

                AutomationProperties.SetIsInAccessibleTree(_modalPopup, true);
                var help = tipTitle.Text + tipMessage.Text;
                AutomationProperties.SetHelpText(_modalPopup, help);

                // The page is disabled while the modal is open so nothing behind it reacts to
                // touches.
                SetLayoutActive(false);
                _modalPopup.SetValue(AutomationProperties.IsInAccessibleTreeProperty, true);
                _modalPopup.IsVisible = true;
            }
        }

        /// <summary>
        /// Keeps LayoutDisabled as the inverse of the page's IsEnabled.
        /// </summary>
        void SetLayoutActive(bool isActive)
        {
            LayoutDisabled = !isActive;
            _page.IsEnabled = isActive;
        }

        void BeginToolTips_Event(object sender, EventArgs e)
        {
            // The modal is null when the walkthrough starts with skipCropMessage, so it is only
            // hidden when it exists.
            if (_modalPopup != null)
            {
                _modalPopup.IsVisible = false;
            }
            StartTooltips();
        }

        /// <summary>
        /// Create a btn that brings the user to the next tooltip. The btn is displayed above the selected image and is used to set focus on a user control (btn, health bar, SLTile)
        /// while the message is being displayed
        /// </summary>
        void ToolTipInit(string message, string command, VisualElement target)
        {
            var hintButton = new Forms9Patch.Button
            {
                Text = command,
                TextColor = Color.FromHex("#3071A9"),
                OutlineColor = Color.White,
                FontSize = 15,
                FontFamily = "Roboto",
                HorizontalOptions = LayoutOptions.End,
                WidthRequest = 80,
                Padding = 0,
                ClassId = command
            };

            // Btn_Clicked decides from _currentPosition whether this button advances, shows the
            // Done step or finishes.
            hintButton.Clicked += Btn_Clicked;

            var tooltipMessageLabel = new Forms9Patch.Label()
            {
                Text = message,
                FontSize = 16.5,
                FontFamily = "Roboto",
                TextColor = Color.FromHex("#5F5F5F"),
                HorizontalOptions = LayoutOptions.Start,
                WidthRequest = 180,
                ClassId = message,
                AutoFit = AutoFit.Width,
            };

            var space = new BoxView()
            {
                Color = Color.FromHex("#5F5F5F"),
                HeightRequest = 41,
                WidthRequest = 1,
                Margin = new Thickness(0, 0, 0, 0),
            };

            // The bubble points right at the info icon and in any direction elsewhere; its
            // transparent overlay cannot dismiss it, so only the button advances.
            _tooltip = new BubblePopup(target)
            {
                IsVisible = true,
                Padding = 10,
                Margin = 10,
                PointerLength = 8,
                OutlineRadius = 3,
                PointerTipRadius = 0,
                PointerDirection = target == _infoIcon ? PointerDirection.Right : PointerDirection.Any,
                PageOverlayColor = Color.Transparent,
                CancelOnPageOverlayTouch = false,
                Content = GenerateTooltip(tooltipMessageLabel, space, hintButton)
            };

            _tooltip.SetValue(AutomationProperties.IsInAccessibleTreeProperty, true);
            _tooltip.SetValue(AutomationProperties.HelpTextProperty, $"{tooltipMessageLabel.Text}-{hintButton.Text}");
            AutomationProperties.SetIsInAccessibleTree(hintButton, true);
            AutomationProperties.SetHelpText(hintButton, hintButton.Text);

            AutomationProperties.SetIsInAccessibleTree(_tooltip, true);
            var help = tooltipMessageLabel.Text;
            AutomationProperties.SetHelpText(_tooltip, help);

            _page.BackgroundColor = Color.FromRgba(.75, .75, .75, .9);
            _targetLayout = new Rectangle(target.X, target.Y, target.Width, target.Height);
            // The info icon is not laid out again or made opaque; every other target is kept at
            // its bounds with full opacity.
            if (target != _infoIcon)
            {
                target.Layout(new Rectangle(target.X, target.Y, target.Width, target.Height));
                _page.BackgroundColor = Color.FromRgba(.75, .75, .75, .9);
                target.Opacity = 1;
            }
            // Disables the page only once, avoiding a repeat PropertyChanged for LayoutDisabled on
            // every step.
            if (!LayoutDisabled)
            {
                SetLayoutActive(false);
            }
            _tooltip.IsVisible = true;
        }

        /// <summary>
        /// Places the message, a thin divider and the button in one horizontal row.
        /// </summary>
        Xamarin.Forms.StackLayout GenerateTooltip(View viewOne, View viewTwo, View viewThree)
        {
            return new Xamarin.Forms.StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Children =
                {
                    viewOne,
                    viewTwo,
                    viewThree
                }
            };
        }

        private void Tooltip_FinishAction()
        {
            // Going back to position 0 lets HighLightController read the first element's colour;
            // turning highlighting off clears the page tint and the highlighted view.
            _currentPosition = 0;
            HighLightController(_elements[_currentPosition], false);
            // Clearing the flag lets a later StartGuidedNavigation run the walkthrough again.
            _infoIconTapped = false;
        }

        private void StartTooltips()
        {
            // Guards against a second start while a walkthrough is already running.
            if (!_infoIconTapped)
            {
                ToolTipInit(_messages[0], AppResources.TooltipNextCommand, _elements[0]);

                HighLightController(_elements[0]);
            }

            _infoIconTapped = true;

        }

        /// <summary>
        /// Lets a page supply its views and messages after construction, then repeats the product
        /// check now that the arrays exist.
        /// </summary>
        public void ToolTipInit(View[] views, string[] messages)
        {
            _elements = views;
            _messages = messages;
            CheckGuidedNavInitiation();
        }

        /// <summary>
        /// Raises PropertyChanged so bindings see when the page is locked.
        /// </summary>
        public bool LayoutDisabled
        {
            get { return _layoutDisabled; }
            set
            {
                _layoutDisabled = value;
                OnPropertyChanged("LayoutDisabled");
            }
        }

        /// <summary>
        /// Applies the highlight state again to the view already highlighted and does nothing when
        /// there is none.
        /// </summary>
        void HighlightController(bool highlight = true)
        {
            if (_highlightedObject != null)
            {
                HighLightController(_highlightedObject, highlight);
            }
        }

        void HighLightController(View view, bool highlightOn = true)
        {
            // Reads the colour from the element at _currentPosition rather than from view, so
            // _elements must be set.
            _previousHighlightColor = _elements[_currentPosition].BackgroundColor;
            _page.BackgroundColor = highlightOn ? Color.FromRgba(.75, .75, .75, .9) : Color.Transparent;

            if (highlightOn)
            {
                _highlightedObject = view;
                view.Layout(new Rectangle(view.X, view.Y, view.Width, view.Height));
            }

            if (_highlightedObject != null)
            {
                // Turning highlighting off sets the view to Transparent, not to its earlier
                // colour.
                _highlightedObject.BackgroundColor = highlightOn ? Color.White : Color.Transparent;
            }

            if (!highlightOn)
            {
                _highlightedObject = null;
            }
        }

        /// <summary>
        /// Hides the page and any open bubble, drops the bubble and re-enables the wrapped page.
        /// </summary>
        public void Dispose()
        {
            IsVisible = false;
            if (_tooltip != null)
            {
                _tooltip.IsVisible = false;
            }
            _tooltip = null;
            SetLayoutActive(true);
        }
    }
}
