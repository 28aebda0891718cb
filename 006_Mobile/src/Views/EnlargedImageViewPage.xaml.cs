/*
 * Shows the photos of a shared ChoosePhotoPageViewModel as full-screen swipeable cards. The
 * constructor routes the view model's confirmation requests to this page's alert dialog and builds
 * each card from an EnlargeImageContainer that shares the same view model. It also binds the card
 * view's selected item and index to the view model. Swiping a photo card asks the view model for
 * the previous or next photo, and the continue button pops the page.
 */
using System;
using System.Threading.Tasks;
using Bradetec.Libraries.Telemetry.Interfaces;
using Bradetec.Libraries.TemplateRender;
using Mobile.Controls;
using Mobile.Helpers;
using Mobile.Localization.Resx;
using Mobile.Models;
using Mobile.ViewModels;
using Mobile.Views.SubViews;
using PanCardView;
using PanCardView.Enums;
using PanCardView.EventArgs;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EnlargedImageViewPage : ContentPage
    {
        public ChoosePhotoPageViewModel _viewModel;
        private static FileImageSource selectedImage = "icon_checkbox_selected.xml";
        private static FileImageSource unselectedImage = "icon_checkbox_unselected.xml";

        private readonly ITelemetryService _telemetryService = App.Container.GetInstance<ITelemetryService>();
        private readonly TemplateColor _canvasBack = new TemplateColor(238, 238, 238);

        private bool ResolutionOk { get; set; }

        public EnlargedImageViewPage(ChoosePhotoPageViewModel viewModel)
        {
            InitializeComponent();

            _viewModel = viewModel;

            // Lets the view model ask the user to confirm through this page; the returned bool
            // carries the user's answer.
            _viewModel.DisplayAlert += ConfirmPhotoUnselect;

            EnlargeImageContainer.ItemTemplate = new DataTemplate(() => new EnlargeImageContainer(viewModel));

            // The string paths resolve against the view model once BindingContext is assigned at
            // the end of the constructor.
            EnlargeImageContainer.SetBinding(CardsView.SelectedItemProperty, "SelectedEnlargedPhoto");

            EnlargeImageContainer.SetBinding(CardsView.SelectedIndexProperty, "CurrentIndex");

            EnlargeImageContainer.ChangeSwipeState += _viewModel.SetSwipingState;

            PhotoName.SetValue(AutomationProperties.HelpTextProperty, PhotoName.Text);

            ViewModel.SetupCartIcon(this, CartToolbarItem);

            BindingContext = _viewModel;
        }

        private void ContinueButton_Clicked(object sender, System.EventArgs e)
        {
            // Turned off before popping so a second tap can't queue another pop; OnAppearing turns
            // it back on when the page shows again.
            NextButton.IsEnabled = false;

            Navigation.PopAsync();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            NextButton.IsEnabled = true;
        }

        private async void EnlargeImageContainer_ItemSwiped(CardsView view, ItemSwipedEventArgs args)
        {
            var photoOrVideo = view.SelectedItem;

            // Non-photo items are ignored; a right swipe moves to the previous photo and a left
            // swipe to the next.
            if (photoOrVideo is UIPhoto)
            {
                switch (args.Direction)
                {
                    case ItemSwipeDirection.Right:
                        await _viewModel.SelectPreviousEnlargedPhoto(photoOrVideo as UIPhoto);
                        break;

                    case ItemSwipeDirection.Left:
                        await _viewModel.SelectNextEnlargedPhoto(photoOrVideo as UIPhoto);
                        break;
                }
            }
        }

        private async Task<bool> ConfirmPhotoUnselect(string messageBody, string proceed, string cancel)
        {
            // Returns true when the user taps proceed and false for cancel.
            return await DisplayAlert(AppResources.WishToContinue, messageBody, proceed, cancel);
        }
    }
}
