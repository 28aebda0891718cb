using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using ApiServer;
using Bradetec.Libraries.Common.Interfaces.Repositories;
using Bradetec.Libraries.Common.Models;
using Bradetec.Libraries.Common.Models.Content;
using Bradetec.Libraries.Common.Models.Extensions;
using Bradetec.Libraries.Common.Repositories;
using Bradetec.Libraries.TemplateRender;
using DLToolkit.Forms.Controls;
using Mobile.Controls;
using Mobile.Enumerations.MultiSurfaceBuilderEnums;
using Mobile.Helpers;
using Mobile.Interfaces;
using Mobile.Models;
using Mobile.Models.Functions;
using Mobile.Services.Account;
using Mobile.Services.Cart;
using Mobile.Services.Content;
using Mobile.Services.Order;
using Mobile.Services.Project;
using Mobile.Services.Shipping;
using Mobile.ViewModels;
using Mobile.Views;
using SkiaSharp;
using Xamarin.Forms;
using Xunit;

namespace Mobile.Tests
{
    /// <summary>
    /// The app's jobs as a user runs them from its home page: the app started by its splash page's
    /// InitApp against stubs/ApiServer, its pages pushed and tapped as the phone's platform does.
    /// </summary>
    [Collection(MobileApp.Name)]
    public class MobileJobTests
    {
        private readonly ApiServerFixture _server;

        public MobileJobTests(ApiServerFixture server)
        {
            _server = server;
            server.StartApp();
        }

        /// <summary>Waits for what a tap set going in the background (the app's handlers are async void).</summary>
        static async Task Until(Func<bool> done)
        {
            for (var i = 0; i < 400 && !done(); i++)
                await Task.Delay(50);
            Assert.True(done());
        }

        /// <summary>The views under root, list cells included as the list draws them.</summary>
        static IEnumerable<T> Find<T>(Element root) where T : Element
        {
            var children = root is ListView list
                ? ((ITemplatedItemsView<Cell>)list).TemplatedItems.Select(c => (Element)(c as ViewCell)?.View ?? c)
                : ((IElementController)root).LogicalChildren;
            return (root is T found ? new[] { found } : Enumerable.Empty<T>()).Concat(children.Where(c => c != null).SelectMany(Find<T>));
        }

        /// <summary>Waits until the other work that the running job set going has ended.</summary>
        static Task Settle() => Until(() => UiThread.Pending == 2);

        internal static void Tap(View view) => view.GestureRecognizers.OfType<TapGestureRecognizer>().Single().SendTapped(view);

        static Page Top => App.MainNavgation.NavigationStack.Last();

        /// <summary>Signs in on the Photo Center login page, as Upload and the album sources ask.</summary>
        static async Task SignInToPhotoCenter()
        {
            var login = new PhotoCenterLoginModalPage();
            await App.MainNavgation.PushAsync(login);
            var vm = (PhotoCenterLoginModalPageViewModel)login.BindingContext;
            (vm.Email, vm.Password) = ("demo@example.com", "demo");
            vm.LoginCommand.Execute(null);
            await Until(() => Top != login);
        }

        /// <summary>A picture on the phone, as the device albums list it.</summary>
        static Photo DevicePhoto(int id)
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".jpg");
            using (var bitmap = new SKBitmap(1800, 1200))
            {
                bitmap.Erase(SKColors.Teal);
                using (var data = bitmap.Encode(SKEncodedImageFormat.Jpeg, 90))
                    File.WriteAllBytes(path, data.ToArray());
            }
            return new Photo { Id = id, Path = path, DisplayName = "photo" + id + ".jpg", Width = 1800, Height = 1200, Size = (int)new FileInfo(path).Length, RepositorySource = RepositorySource.Device };
        }

        /// <summary>Ticks every photo of the page's album; each tap adds its photo once.</summary>
        static void TickAll(ChoosePhotoPage page)
        {
            foreach (var box in Find<Controls.CheckBox>(page).ToList())
                box.SendClicked();
            Assert.Equal(((ChoosePhotoPageViewModel)page.BindingContext).Photos.Select(p => p.Photo), ((ChoosePhotoPageViewModel)page.BindingContext).SelectedImages.Select(p => p.Photo));
        }

        /// <summary>Opens the album of that name on the album page on top.</summary>
        static async Task<ChoosePhotoPage> OpenAlbum(string name)
        {
            var albums = (ChooseAlbumPage)Top;
            var shown = ((ChooseAlbumPageViewModel)albums.BindingContext).Albums;
            await Until(() => shown.Any(a => a.Album.DisplayName == name));
            albums.FindByName<ListView>("AlbumsListview").NotifyRowTapped(shown.ToList().FindIndex(a => a.Album.DisplayName == name), null);
            await Until(() => Top is ChoosePhotoPage);
            return (ChoosePhotoPage)Top;
        }

        /// <summary>A cart of one 4x6 print of a device photo.</summary>
        static async Task<ICartService> CartWithAPrint()
        {
            var cart = App.Container.GetInstance<ICartService>();
            await cart.Clear();
            await cart.AddToCart(await ViewModel.SetupTemplate(DevicePhoto(1), App.TenantContext.GetProductBySku("PRT4X6"), true));
            return cart;
        }

        /// <summary>The phone's native part: only closing the app is looked at.</summary>
        class Phone : INativePages
        {
            public static bool Closed;
            public void CloseApp() => Closed = true;
            public void EditPhotobook(int photobookId) { }
            public bool IsPhotobookDeleted(int photobookId) => false;
        }

        // The side menu.
        [Fact]
        public Task MenuOpensEachItemsPageAndHomeClosesTheApp() => UiThread.Run(async () =>
        {
            await SignInToPhotoCenter();
            DependencyService.Register<INativePages, Phone>();
            var list = App.MasterDetail.Master.FindByName<ListView>("MenuItemsListView");
            var opened = new List<Type>();

            for (var i = 1; i < 7; i++)
            {
                list.NotifyRowTapped(i, null);
                opened.Add(Top.GetType());
                await App.MainNavgation.PopToRootAsync();
            }
            list.NotifyRowTapped(0, null);

            Assert.Equal(new[] { typeof(UploadPage), typeof(OrderHistoryPage), typeof(SettingsPage), typeof(PhotoHelpPage), typeof(TermPage), typeof(PrivacyPage) }, opened);
            Assert.True(Phone.Closed);
            Assert.IsType<AppLandingPage>(Top);
        });

        // Home.
        [Fact]
        public Task HomeShowsEachProductTypeWithItsStartingPriceAndOpensItsLandingPage() => UiThread.Run(async () =>
        {
            var home = (AppLandingPage)Top;
            home.SendAppearing();
            await Until(() => Find<ProductBlock>(home.FindByName<Grid>("ProductTypes")).Any());

            var blocks = Find<ProductBlock>(home.FindByName<Grid>("ProductTypes")).ToList();
            Assert.Equal(new[] { ("Prints", "Starting at $0.25"), ("Photo Books", "Starting at $17.99"), ("Greeting Cards", "Starting at $1.99"), ("Mugs", "Starting at $12.99"), ("Canvas", "Starting at $39.99") },
                blocks.Select(b => (b.ProductTitle, b.ProductPrice)));
            Tap(blocks[0]);

            Assert.IsType<ProductLandingPage>(Top);
            Assert.Equal("PRT4X6", App.WorkingProduct.Sku);
        });

        // Product choice.
        [Fact]
        public Task CreateNewListsThePrintSizesAndTheOneTappedIsMade() => UiThread.Run(async () =>
        {
            App.WorkingProduct = App.TenantContext.GetProductBySku("PRT4X6");
            await App.MainNavgation.PushAsync(new ProductLandingPage());
            Top.FindByName<Button>("CreateButton").SendClicked();

            var blocks = Assert.IsType<ProductOptionPage>(Top).Grid.Children.Cast<ProductBlock>().ToList();
            Assert.Equal(new[] { ("4x6 Print", "$0.29"), ("5x7 Print", "$0.99"), ("8x10 Print", "$3.99") }, blocks.Select(b => (b.ProductTitle, b.ProductPrice)));
            Tap(blocks[1]);

            await Until(() => Top is ImageSourcePage);
            Assert.Equal("PRT5X7", App.WorkingProduct.Sku);
        });

        // Card categories and themes.
        [Fact]
        public Task ASubcategorysThemesFilteredToOneOpenItsPreviewAndBackReturnsToTheFilteredList() => UiThread.Run(async () =>
        {
            App.WorkingProduct = App.TenantContext.GetProductBySku("CARD5X7");
            var categories = new ProductCategoriesPage("CARD5X7", "Greeting Cards");
            await App.MainNavgation.PushAsync(categories);
            var shown = ((ProductCategoriesPageViewModel)categories.BindingContext).ContentCategories;
            await Until(() => shown.Any());
            categories.FindByName<FlowListView>("ProductCategoriesListView").FlowPerformTap(null, shown.Single(c => c.Name == "Birthday"));
            var subCategories = Assert.IsType<ProductSubCategoriesPage>(Top);
            subCategories.FindByName<FlowListView>("ProductCategoriesListView").FlowPerformTap(null, ((ProductSubCategoriesPageViewModel)subCategories.BindingContext).SubCategories.Single(c => c.Name == "For Her"));
            var themes = Assert.IsType<ProductThemePage>(Top);
            await Until(() => themes.Themes.Count == 3);

            var filter = themes.FindByName<Views.SubViews.FilterThemeControl>("FilterThemeLayout");
            Tap(themes.FindByName<Label>("FilterLabel"));
            Tap(Find<ExpandableListElement>(filter).Single(row => row.ViewModel.LabelName == "Landscape"));
            filter.FindByName<Button>("ThemeFilterContinue").SendClicked();
            var shownThemes = ((ProductThemePageViewModel)themes.BindingContext).ContentThemes;
            var garden = shownThemes.Single();
            Find<FlowListView>(themes).Single().FlowPerformTap(null, garden);
            await Until(() => Top is ProductPreviewPage);
            Application.Current.MainPage.SendBackButtonPressed();

            Assert.Same(themes, Top);
            Assert.Equal(new[] { garden }, shownThemes);
        });

        // Photo choice.
        [Fact]
        public Task PhotosTickedInACloudAlbumForPrintsEachPutOnePrintInTheCart() => UiThread.Run(async () =>
        {
            var cart = App.Container.GetInstance<ICartService>();
            await cart.Clear();
            await SignInToPhotoCenter();
            App.WorkingProduct = App.TenantContext.GetProductBySku("PRT4X6");
            var albums = new ChooseAlbumPage(RepositorySource.AlrezaPhoto);
            await App.MainNavgation.PushAsync(albums);

            var photos = await OpenAlbum("Summer");
            Assert.All(((ChooseAlbumPageViewModel)albums.BindingContext).Albums, a => DateTime.ParseExact(a.AlbumDateStr, "MMM dd, yyyy", null));
            // The rows come on screen, as the phone shows them, and their photos' resolution is checked.
            var grid = photos.FindByName<FlowListView>("ImageListView");
            foreach (var row in ((ITemplatedItemsView<Cell>)grid).TemplatedItems)
                grid.SendCellAppearing(row);
            await Settle();
            TickAll(photos);

            await Until(() => cart.CurrentCart.GetAllItems().Count() == 3);
            // Each of the album's low-resolution photos warns as it is ticked.
            Assert.Equal(3, _server.Alerts.Count(a => a.StartsWith("Do you want to continue?")));
            Assert.Equal("3 Selected", photos.FindByName<Label>("ImagesSelected").Text);
            Assert.All(cart.CurrentCart.GetAllItems(), print => Assert.Equal("PRT4X6", print.ProductSku));
        });

        /// <summary>The first theme of a card category's first subcategory, and the builder for it on screen.</summary>
        static async Task<(Theme Theme, MultiSurfaceProductBuilder Builder)> BuildCard(string category)
        {
            var client = App.MobileApp.ClientDetails;
            var content = App.Container.GetInstance<IContentService>();
            var found = (await content.GetContentResult(new GetContentRequest(client) { Products = new[] { "CARD5X7" }, CatalogueId = 1 })).Categories.Single(c => c.Name == category);
            var themes = await content.GetContentThemesResult(new GetContentThemesRequest(client) { Products = new[] { "CARD5X7" }, Category = found.Code, SubCategory = found.SubCategories[0].Code, CatalogueId = 1 });
            App.WorkingProduct = App.TenantContext.GetProductBySku("CARD5X7");
            var builder = new MultiSurfaceProductBuilder(themes.Themes.First());
            await App.MainNavgation.PushAsync(builder);
            await OnScreen(builder);
            return (themes.Themes.First(), builder);
        }

        /// <summary>Lays the page out at a phone's size and shows it, as the platform does after a push.</summary>
        static async Task OnScreen(Page page)
        {
            page.Layout(new Rectangle(0, 0, 360, 640));
            page.SendAppearing();
            await Settle();
        }

        /// <summary>Taps the builder's tab for objects of that type.</summary>
        static void Tab(MultiSurfaceProductBuilder builder, ObjectType type) => builder.FindByName<FlowListView>("TabView")
            .FlowPerformTap(null, ((MultiSurfaceProductBuilderViewModel)builder.BindingContext).ProductOperationTabs.Single(t => t.OperationForObjectType == type));

        // The builder.
        [Fact]
        public Task TextAndPhotoPutInTheBuilderReachTheSavedProject() => UiThread.Run(async () =>
        {
            var builder = (await BuildCard("Birthday")).Builder;
            var vm = (MultiSurfaceProductBuilderViewModel)builder.BindingContext;

            // The Text tab opens its box with the focus; the Photo tab is tapped while it has it.
            Tab(builder, ObjectType.TOT_TEXT);
            var entry = Find<Entry>(builder).Single();
            ((IVisualElementController)entry).SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, true);
            // A device photo chosen for the photo slot, as the Photo tab's Replace leads to; the
            // builder leaves the screen and comes back, as the phone's platform shows it.
            Tab(builder, ObjectType.TOT_IMAGE);
            App.DeviceAlbumRepository = new DeviceAlbumRepository(new List<Album> { new Album { Id = 1, DisplayName = "Camera", RepositorySource = RepositorySource.Device, Photos = { DevicePhoto(7) } } }) { Initialized = true };
            builder.SendDisappearing();
            await App.MainNavgation.PushAsync(new ChooseAlbumPage(RepositorySource.Device, ChoosePhotoActions.ChoosePhotosForMultiSurfaceProduct));
            var photos = await OpenAlbum("Camera");
            TickAll(photos);
            photos.FindByName<Button>("ChoosePhotoButton").SendClicked();
            await Until(() => Top is MultiSurfaceProductBuilder);
            builder.SendAppearing();
            await Settle();
            // Then the text typed in the box that still has the focus, which then leaves it.
            Tab(builder, ObjectType.TOT_TEXT);
            entry.Text = "Happy 30th Anna";
            ((IVisualElementController)entry).SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, false);

            var projects = App.Container.GetInstance<IProjectCache>();
            await Until(() => projects.LoadProjects("Card").Result.Single(p => p.ProjectId == vm.Print.Templates[0].Id).Product.Templates[0] is var front
                && front.GetFirstTextPlaceholder().UserText == "Happy 30th Anna" && ((TemplateImage)front.GetFirstImagePlaceholder()).Photo?.DisplayName == "photo7.jpg");
        });

        // Review and cart line.
        [Fact]
        public Task ReviewedCardGoesIntoTheCartWithItsThemesMinimumQuantity() => UiThread.Run(async () =>
        {
            var cart = App.Container.GetInstance<ICartService>();
            await cart.Clear();
            var builder = (await BuildCard("Thank You")).Builder;
            var vm = (MultiSurfaceProductBuilderViewModel)builder.BindingContext;
            // A text that nobody typed, though its tab was opened, keeps the card in the builder.
            var print = vm.Print;
            ((TemplateImage)print.Templates[0].GetFirstImagePlaceholder()).Photo = DevicePhoto(8);
            Tab(builder, ObjectType.TOT_TEXT);
            vm.ContinueToNextPageCommand.Execute(null);
            await Until(() => _server.Alerts.Any());
            Assert.Equal("Attention: Please fill in every photo and text area.", _server.Alerts.Single());
            // The card as the builder has it once its one surface is filled in.
            print.Templates[0].GetFirstTextPlaceholder().SetUserText("Thanks!");

            // Continue: a blank envelope, then each surface's review, then the envelope's review adds the card.
            vm.ContinueToNextPageCommand.Execute(null);
            await Until(() => Top is EnvelopeForm);
            ((EnvelopeViewModel)Top.BindingContext).ContinueCommand.Execute(null);
            await Until(() => Top is MultiSurfaceProductReviewPage);
            // Edit on the review, the Text tab's Font size and Font color panels opened and
            // cancelled, then Save.
            ((MultiSurfaceProductReviewPageViewModel)Top.BindingContext).EditButtonCommand.Execute(null);
            await Until(() => Top is MultiSurfaceProductBuilder);
            var edit = (MultiSurfaceProductBuilder)Top;
            var editVm = (MultiSurfaceProductBuilderViewModel)edit.BindingContext;
            await OnScreen(edit);
            Tab(edit, ObjectType.TOT_TEXT);
            foreach (var (tile, panel) in new[] { ("FontSizeControl", "FontSizeView"), ("FontColorControl", "FontColorView") })
            {
                var controls = editVm.MultiSurfaceControlView;
                Tap(controls.FindByName<View>(tile));
                await Settle();
                Find<Mobile.Views.SubViews.ApplyAndCancelButton>(controls.FindByName<View>(panel)).Single().CancelCommand.Execute(null);
            }
            editVm.SaveTemplateCommand.Execute(null);
            await Until(() => Top is MultiSurfaceProductReviewPage);
            var review = Top;
            foreach (var surface in print.Templates)
                ((MultiSurfaceProductReviewPageViewModel)review.BindingContext).ContinueButtonCommand.Execute(null);
            await Until(() => Top is EnvelopeReviewPage);
            ((EnvelopeReviewPageViewModel)Top.BindingContext).ContinueButtonCommand.Execute(null);

            await Until(() => Top is CartLandingPage);
            var line = cart.CurrentCart.GetAllItems().Single();
            var text = line.Templates[0].GetFirstTextPlaceholder();
            Assert.Equal(("CARD5X7", "Simple Thanks", 10, 36f, "#ff000000"), (line.ProductSku, line.ThemeName, line.RelativeQuantity, text.FontSize, text.FontColor.Code));

            // The line's Edit opens that card in the builder.
            await ((CartLandingPageViewModel)Top.BindingContext).CropPrint(line);
            Assert.Same(line, ((MultiSurfaceProductBuilderViewModel)Top.BindingContext).Print);
        });

        // Warehouse pickup.
        [Fact]
        public Task PickupAtAStoreFoundByZipIsTaxedTheSameAfterAHomeAddress() => UiThread.Run(async () =>
        {
            var cart = await CartWithAPrint();
            // The rate of a home address checked earlier in this checkout.
            cart.CurrentCart.TaxRate = cart.CurrentCart.ShippingTaxRate = 0.04m;
            var locator = new WarehouseLocatorView();
            var vm = (WarehouseLocatorViewModel)locator.BindingContext;
            locator.AddressEntry.Text = "60611";
            locator.AddressEntry.SendCompleted();
            await Until(() => vm.Stores.Any());

            vm.SelectWarehouse.Execute(vm.Stores.Single());

            await Until(() => Top is VerifyOrderPage);
            Assert.Equal(("Lakeshore", "Chicago"), (cart.CurrentCart.ShipTo.FirstName, cart.CurrentCart.ShipTo.City));
            Assert.Equal((0m, 0m), (cart.CurrentCart.TaxRate, cart.CurrentCart.Tax));
        });

        // Address verification.
        [Fact]
        public Task ShipToHomeKeepsARefusedAddressAndTakesTheSuggestedOneIntoTheCart() => UiThread.Run(async () =>
        {
            var cart = await CartWithAPrint();
            var page = new ShipToHomePage(false);
            await App.MainNavgation.PushAsync(page);
            foreach (var (entry, text) in new[] { ("FirstName", "Ann"), ("LastName", "Lee"), ("Street", "1 main st"), ("City", "springfield"), ("ZipCode", "62701") })
                page.FindByName<Entry>(entry).Text = text;
            var regions = ((ShipToHomePageViewModel)page.BindingContext).Regions;
            async Task Continue(string state, Func<bool> answered)
            {
                page.FindByName<Picker>("State").SelectedIndex = regions.FindIndex(r => r.Code == state);
                await Task.Delay(MultiTapHandler.TapWindowMilliseconds + 100);
                page.FindByName<Button>("ContinueButton").SendClicked();
                await Until(answered);
            }

            await Continue("AL", () => _server.Alerts.Any());
            Assert.Equal("Address verification: Please make sure your address is correct.", _server.Alerts.Single());
            await Continue("IL", () => page.AddressVerificationPopupView != null);
            page.AddressVerificationPopupView.FindByName<Button>("UseAddressButton").SendClicked();

            await Until(() => Top is VerifyOrderPage);
            var shipTo = cart.CurrentCart.ShipTo;
            Assert.Equal(("Ann", "1 Main St", "Springfield", "IL", "62701"), (shipTo.FirstName, shipTo.Street, shipTo.City, shipTo.Province, shipTo.PostalCode));
            Assert.Equal(0.0625m, cart.CurrentCart.TaxRate);
            // The order, shipped home, says that the suggested address was used.
            Assert.True(await cart.GetFulfillmentDetails(JALVIBEXOrderHelper.ShipToHome));
            Assert.True(await cart.CurrentCart.StartOrder());
            var upload = App.Container.GetInstance<IOrderUploadService>();
            var order = (await upload.Process(cart.CurrentCart)).JalvibexOrder;
            upload.UpdateJALVIBEXOrderStatusForUpload(order, cart.CurrentCart);
            Assert.Equal(new[] { "UsedOriginalAddress False", "ValidAddress True" }, order.OrderInformation.Specifics.Skip(1).Select(s => $"{s.Key} {s.Value}"));
        });

        // Payment.
        [Fact]
        public Task PaymentDeclinedReturnsAndPaymentApprovedAuthorisesTheOrder() => UiThread.Run(async () =>
        {
            var cart = await CartWithAPrint();
            Assert.True(await cart.CurrentCart.StartOrder());
            // The card page that the payment page's web view shows, paid with a card.
            async Task<PaymentPage> PayByCard()
            {
                var page = new PaymentPage();
                await App.MainNavgation.PushAsync(page);
                var web = page.FindByName<WebView>("PaymentApiWebView");
                var uid = HttpUtility.ParseQueryString(new Uri(((UrlWebViewSource)web.Source).Url).Query)["uId"];
                using var http = new HttpClient();
                var paid = await http.PostAsync(_server.BaseUrl + "/payment/vendor/pay", new FormUrlEncodedContent(new Dictionary<string, string> { ["uId"] = uid, ["cardNumber"] = "4111111111111111" }));
                web.SendNavigated(new WebNavigatedEventArgs(WebNavigationEvent.NewPage, web.Source, paid.RequestMessage.RequestUri.ToString(), WebNavigationResult.Success));
                return page;
            }

            var declined = await PayByCard();
            await Until(() => Top != declined);
            Assert.False(cart.CurrentCart.OrderPaymentAuth);

            PaymentPages.Authorises = true;
            try
            {
                var approved = await PayByCard();
                await Until(() => Top != approved);
                Assert.True(cart.CurrentCart.OrderPaymentAuth);
                Assert.True(Assert.IsType<VerifyOrderPage>(Top).PaymentAuth);
            }
            finally
            {
                PaymentPages.Authorises = false;
            }
        });

        // Place order.
        [Fact]
        public Task PlacingAPickupOrderUploadsItAndConfirmsItsNumber() => UiThread.Run(async () =>
        {
            var cart = await CartWithAPrint();
            // A white border and no auto correct, chosen in the cart's print options, reach its
            // print and the saved cart.
            var options = new GlobalPrintSectionView();
            options.FindByName<Forms9Patch.SegmentedControl>("SegmentBorder").SelectIndex(1);
            options.FindByName<Forms9Patch.SegmentedControl>("SegmentAuto").SelectIndex(1);
            await Settle();
            var saved = new CartService(App.Container.GetInstance<ICartRepository>(), App.Container.GetInstance<IFulfillmentService>());
            await saved.Load();
            var kept = Assert.Single(saved.CurrentCart.GetAllItems());
            Assert.Equal((true, false), (kept.Border, kept.AutoCorrect));
            Assert.True(await cart.GetFulfillmentDetails("1021"));
            Assert.True(await cart.CurrentCart.StartOrder());
            var orderId = cart.CurrentCart.StartOrderResult.OrderId;

            var verify = new VerifyOrderPage();
            await App.MainNavgation.PushAsync(verify);
            await Task.Delay(MultiTapHandler.TapWindowMilliseconds + 100);
            // Place order, its copyright alert answered with Proceed.
            verify.FindByName<Button>("PlaceOrderButton").SendClicked();

            await Until(() => Top != verify);
            Assert.StartsWith("Copyright", _server.Alerts.Single());
            Assert.Equal(orderId, Top.FindByName<OrderNumberView>("orderNumber").OrderId);
            var placed = JALVIBEXOrderHelper.Deserialize((await App.Container.GetInstance<IOrderDetailsService>().GetDetailsForOrder(orderId)).Order.OrderData);
            var item = placed.OrderItems.Single();
            Assert.Equal(("1021", "PRT4X6", 1, "PRT4X6,ImageBorders", 0), (placed.OrderInformation.PickupLocation, item.ProductKey, item.DisplayQuantity, item.Options, item.AutoCorrect));
            await Until(() => cart.CurrentCart.IsEmpty());
            (cart.CurrentCart.PrintBorder, cart.CurrentCart.PrintAutoCorrect) = (false, true);
        });

        // Settings and sign-out.
        [Fact]
        public Task SettingsShowTheAccountAndSignOutOfThePhotoCenter() => UiThread.Run(async () =>
        {
            await App.Container.GetInstance<IAccountService>().SaveAccountInfo(new Account { FirstName = "Ann", LastName = "Lee", EmailAddress = "ann@example.com" });
            await SignInToPhotoCenter();
            var settings = new SettingsPage();
            await App.MainNavgation.PushAsync(settings);
            settings.SendAppearing();
            await Until(() => settings.FindByName<Button>("SignoutBtn").IsVisible);
            Assert.Equal(new[] { "Ann", "Lee", "ann@example.com" }, ((SettingsPageViewModel)settings.BindingContext).AccountFields.Take(3).Select(f => f.FieldData));

            settings.FindByName<Button>("SignoutBtn").SendClicked();
            var list = Assert.IsType<AccountSignOutPage>(Top).FindByName<ListView>("SignOutList");
            list.NotifyRowTapped(((IEnumerable<ImageSourceItem>)list.ItemsSource).ToList().FindIndex(s => s.RepositorySource == RepositorySource.AlrezaPhoto), null);

            await Until(() => _server.Alerts.Count > 0);
            Assert.Equal("Sign out: You are signed out of Photo Center.", _server.Alerts.Single());
            Assert.Equal("", Settings.PhotoCenterUsername);
            Assert.False(await App.CloudProvider.GetProvider(RepositorySource.AlrezaPhoto).HasRepoToken());
        });

        // Upload to the Photo Center.
        [Fact]
        public Task DevicePhotosTickedForUploadMakeAPhotoCenterAlbumOfThem() => UiThread.Run(async () =>
        {
            await SignInToPhotoCenter();
            App.DeviceAlbumRepository = new DeviceAlbumRepository(new List<Album> { new Album { Id = 1, DisplayName = "Camera", RepositorySource = RepositorySource.Device, Photos = { DevicePhoto(1), DevicePhoto(2) } } }) { Initialized = true };
            var upload = new UploadPage();
            await App.MainNavgation.PushAsync(upload);
            var name = "Trip " + Guid.NewGuid().ToString("N").Substring(0, 8);
            upload.FindByName<Entry>("CreateAlbumNameTxt").Text = name;
            upload.FindByName<Button>("UploadNowButton").SendClicked();
            await Until(() => Top is ChooseAlbumPage);

            var photos = await OpenAlbum("Camera");
            TickAll(photos);
            photos.FindByName<Button>("ChoosePhotoButton").SendClicked();

            await Until(() => Top is AppLandingPage);
            Assert.StartsWith("Uploads complete", _server.Alerts.Last());
            var center = App.CloudProvider.GetProvider(RepositorySource.AlrezaPhoto);
            var album = (await center.GetAll()).Single(a => a.DisplayName == name);
            Assert.Equal(new[] { "photo1.jpg", "photo2.jpg" }, (await center.GetPhotosForAlbum(album)).Select(p => p.DisplayName));
        });

        // Help, terms and privacy.
        [Fact]
        public void HelpTermsAndPrivacyShowTheirPagesOfTheHelpSite()
        {
            var pages = new Page[] { new PhotoHelpPage(), new TermPage(), new PrivacyPage() };

            Assert.Equal(new[] { "Help", "Term", "Privacy" }.Select(p => _server.BaseUrl + "/help/en-US/Home/" + p),
                pages.Select(p => ((UrlWebViewSource)Find<WebView>(p).Single().Source).Url));
        }
    }

    /// <summary>
    /// The phone's UI thread: while a job runs on it, the app's awaits come back to it and
    /// Device.BeginInvokeOnMainThread queues work for it, one piece at a time, as on the phone.
    /// Each job is a synchronization context of its own that counts the work it set going (its
    /// queued work and its async void handlers, such as a page's OnAppearing): the job ends when
    /// the last of that work has ended, failed by the first error any of it left unhandled.
    /// </summary>
    public static class UiThread
    {
        static readonly BlockingCollection<(Job Job, Action Work)> Queue = new BlockingCollection<(Job, Action)>();
        static readonly AsyncLocal<Job> Owner = new AsyncLocal<Job>();

        /// <summary>Errors raised by a job's work after that job had ended; the fixture's cleanup reports them.</summary>
        public static readonly ConcurrentQueue<Exception> Late = new ConcurrentQueue<Exception>();

        static UiThread() => new Thread(() =>
        {
            foreach (var (job, work) in Queue.GetConsumingEnumerable())
            {
                Owner.Value = job;
                SynchronizationContext.SetSynchronizationContext(job);
                try
                {
                    work();
                }
                catch (Exception e)
                {
                    job.Fail(e);
                }
                job.OperationCompleted();
            }
        }) { IsBackground = true, Name = "UI" }.Start();

        class Job : SynchronizationContext
        {
            public readonly TaskCompletionSource<bool> Done = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            public int Pending;
            Exception _error;

            public override void Post(SendOrPostCallback d, object state)
            {
                OperationStarted();
                Queue.Add((this, () => d(state)));
            }

            public override void OperationStarted() => Interlocked.Increment(ref Pending);

            public override void OperationCompleted()
            {
                if (Interlocked.Decrement(ref Pending) > 0 || Done.Task.IsCompleted) return;
                InUse = false;
                if (_error == null) Done.TrySetResult(true);
                else Done.TrySetException(_error);
            }

            public void Fail(Exception e)
            {
                if (Done.Task.IsCompleted) Late.Enqueue(e);
                else _error ??= e;
            }
        }

        public static bool InUse { get; private set; }

        public static bool IsCurrent => Thread.CurrentThread.Name == "UI";

        /// <summary>Queues work for the job that set it going.</summary>
        public static void Post(Action work) => (SynchronizationContext.Current as Job ?? Owner.Value).Post(_ => work(), null);

        /// <summary>
        /// Inside a job, its work still to end: the job's own body and the piece of work running
        /// it count 2, the rest is what they set going.
        /// </summary>
        public static int Pending => ((Job)SynchronizationContext.Current).Pending;

        /// <summary>Runs a job on the UI thread; the test waits for it and for the work it set going.</summary>
        public static Task Run(Func<Task> job)
        {
            var context = new Job();
            InUse = true;
            context.Post(async _ => await job(), null);
            return context.Done.Task.WaitAsync(TimeSpan.FromMinutes(2));
        }
    }
}
