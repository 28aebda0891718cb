/*
 * Builds the side menu's seven entries and turns a tap on one into navigation on the app's main
 * navigation stack. The constructor fills MenuPageItems once, and MenuPageItemClickCommand
 * receives the tapped item. An item with no TargetType calls the native CloseApp, and any other
 * item hands its page type to GetInstance, which pushes a new page unless that page is already on
 * top. Both paths log a "MainMenu" telemetry event carrying the install id.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Bradetec.Libraries.Telemetry.Interfaces;
using Mobile.Interfaces;
using Mobile.Models;
using Mobile.Views;
using Xamarin.Forms;
using ViewTitles = Mobile.Localization.Resx.AppResources;

namespace Mobile.ViewModels
{
    public class MenuPageViewModel
    {
        public static readonly string ViewTitle = ViewTitles.PhotoCenterTitle;
        public ObservableCollection<MenuPageItem> MenuPageItems { get; set; }

        /// <summary>
        /// Resolved from App.Container when the view model is constructed, so the container must
        /// already be configured by then.
        /// </summary>
        private readonly ITelemetryService _telemetryService = App.Container.GetInstance<ITelemetryService>();

        public MenuPageViewModel()
        {
            var items = new ObservableCollection<MenuPageItem>
            {
                new MenuPageItem
                {
                    // Home sets no TargetType, and the click command relies on that null to pick
                    // its CloseApp branch.
                    Title = ViewTitles.HomeTitle,
                    Parameter = 0,
                    AutomationId = "MenuPage-Home"
                },
                new MenuPageItem
                {
                    Title = ViewTitles.UploadTitle,
                    Parameter = 1,
                    TargetType = typeof(UploadPage),
                    AutomationId = "MenuPage-Upload"
                },
                new MenuPageItem
                {
                    Title = ViewTitles.OrderStatusTitle,
                    Parameter = 2,
                    TargetType = typeof(OrderHistoryPage),
                    AutomationId = "MenuPage-OrderStatus"
                },
                new MenuPageItem
                {
                    Title = ViewTitles.SettingsTitle,
                    Parameter = 3,
                    TargetType = typeof(SettingsPage),
                    AutomationId = "MenuPage-SettingTitle"
                },

                new MenuPageItem
                {
                    Title = ViewTitles.HelpTitle,
                    Parameter = 4,
                    TargetType = typeof(PhotoHelpPage),
                    AutomationId = "MenuPage-Help"
                },
                new MenuPageItem
                {
                    Title = ViewTitles.TermTitle,
                    Parameter = 5,
                    TargetType = typeof(TermPage),
                    AutomationId = "MenuPage-Term"
                },
                new MenuPageItem
                {
                    Title = ViewTitles.PrivacyTitle,
                    Parameter = 6,
                    TargetType = typeof(PrivacyPage),
                    AutomationId = "MenuPage-Privacy"
                }
            };

            MenuPageItems = items;
        }

        /// <summary>
        /// Each read of this property builds a new Command instance.
        /// </summary>
        public Command<MenuPageItem> MenuPageItemClickCommand
        {
            get
            {
                return new Command<MenuPageItem>(pageItem =>
                {
                    // A null pageItem would throw here before either branch runs.
                    if (pageItem.TargetType == null)
                    {
                        DependencyService.Get<INativePages>().CloseApp();
                        // The event is tracked after CloseApp is called, and its menu item is
                        // fixed as "Home".
                        _telemetryService.TrackEvent("MainMenu", new Dictionary<string, string>
                        {
                            { "Method", "MenuPageItemClickCommand" },
                            { "MenuItem", "Home" },
                            { "ClientId", App.GetInstallId().ToString() }
                        });
                    }
                    else
                    {
                        GetInstance(pageItem.TargetType);
                    }
                });
            }
        }

        private void GetInstance(Type type)
        {
            // The last element of NavigationStack is the visible page, so an empty stack would
            // throw ArgumentOutOfRangeException.
            var currentPageType = App.MainNavgation.NavigationStack[App.MainNavgation.NavigationStack.Count - 1].GetType();

            // Nothing is pushed or logged when the target is already on top. For example, tapping
            // Upload while PhotoCenterLoginModalPage is showing returns here.
            if (currentPageType.Equals(type) ||
                (currentPageType == typeof(PhotoCenterLoginModalPage) && type == typeof(UploadPage)))
                return;

            // ShipToHomePage is built with a true constructor argument, while every other type
            // goes through Activator and so needs a public parameterless constructor.
            if (type == typeof(ShipToHomePage))
                App.MainNavgation.PushAsync(new ShipToHomePage(true));
            else
                App.MainNavgation.PushAsync((Page)Activator.CreateInstance(type));

            // PushAsync is not awaited, so this event is logged as soon as the push starts.
            _telemetryService.TrackEvent("MainMenu", new Dictionary<string, string>
            {
                { "Method", "GetInstance" },
                { "MenuItem", type.Name },
                { "ClientId", App.GetInstallId().ToString() }
            });
        }
    }
}
