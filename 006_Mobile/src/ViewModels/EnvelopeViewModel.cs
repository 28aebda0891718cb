/*
 * Return-address form for an envelope product. The user picks a blank address, the saved account
 * address or a typed one. Editing a field while UseSaved is on switches it off and reloads the
 * account into ReturnAddress before that field is written, and State and the picker's
 * SelectedRegion track each other. PopulateFields fills the displayed fields from an Account
 * without going through the setters. Continue and save replace the product's return-address entry
 * in AdditionalInfo with a pipe-separated string, store ReturnAddress on the product and push a
 * review page.
 */
using Bradetec.Libraries.Common.Models;
using Bradetec.Libraries.Common.Models.Content;
using Bradetec.Libraries.Common.Models.Extensions;
using Bradetec.Libraries.TemplateRender;
using Mobile.Enumerations.MultiSurfaceBuilderEnums;
using Mobile.Services;
using Mobile.Services.Account;
using Mobile.Services.Shipping;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Mobile.Models;
using Mobile.Localization.Resx;
using Mobile.Views;

namespace Mobile.ViewModels
{
    class EnvelopeViewModel : BaseViewModel
    {
        private readonly IAccountService _accountService = App.Container.GetInstance<IAccountService>();
        /// <summary>
        /// The region list is built for the app's country code; Regions calls Get on this service
        /// on every read.
        /// </summary>
        private readonly IRegionService _regionService = new RegionService(App.CountryCode);
        private string _name { get; set; }
        private string _street { get; set; }
        private string _city { get; set; }
        private string _state { get; set; }
        private string _postalCode { get; set; }
        private bool _useBlank { get; set; }
        private bool _useSaved { get; set; }
        private Color _entryBackground { get; set; }
        private readonly IDialogService _dialogService;
        private bool _isReviewMode;
        private Theme _currentTheme;
        private Template _currentTemplate;
        private readonly MultiSurfaceBuilderState _multiSurfaceBuilderState;


        /// <summary>
        /// The product being built; its Template seeds CurrentTemplate, and continue and save write
        /// the return address into it.
        /// </summary>
        public MobilePrint _product { get; set; }

        /// <summary>
        /// Starts as an empty account. In review state it is replaced by the product's stored
        /// address, and by the account info when a field is edited while UseSaved is on.
        /// </summary>
        public Account ReturnAddress { get; set; } = new Account();

        public List<Region> Regions { get => _regionService.Get(); }

        /// <summary>
        /// Index into Regions of the current state code, kept for the picker; starts at 0 and is
        /// recomputed whenever the state changes.
        /// </summary>
        public int SelectedRegion { get; protected set; } = 0;

        public string Name
        {
            get
            {
                return _name;
            }

            set
            {
                // The entry's two-way binding sets back the value just raised; it changes nothing.
                if (_name == value) return;
                _name = value;
                // Editing while the saved address is shown switches to a typed address. It starts
                // from the account info, fetched by blocking on the task.
                if (UseSaved)
                {
                    UseSaved = false;
                    ReturnAddress = _accountService.GetAccountInfo().Result;
                }

                // The first space splits the name: "Ann Marie Lee" gives FirstName "Ann" and
                // LastName "Marie Lee". A single word sets only FirstName and leaves any earlier
                // LastName in place.
                if (!_name.Trim().Contains(' '))
                {
                    ReturnAddress.FirstName = _name.Trim();
                }
                else
                {
                    ReturnAddress.FirstName = _name.Substring(0, _name.IndexOf(' ')).Trim();
                    ReturnAddress.LastName = _name.Substring(_name.IndexOf(' ')).Trim();
                }

                OnPropertyChanged("Name");
            }
        }

        public string Street
        {
            get
            {
                return _street;
            }

            set
            {
                if (_street == value) return;
                _street = value;
                if (UseSaved)
                {
                    UseSaved = false;
                    ReturnAddress = _accountService.GetAccountInfo().Result;
                }
                // The whole entry text goes into Street; ReturnAddress.Street2 is left as it was.
                ReturnAddress.Street = _street;
                OnPropertyChanged("Street");
            }
        }

        public string City
        {
            get
            {
                return _city;
            }

            set
            {
                if (_city == value) return;
                _city = value;
                if (UseSaved)
                {
                    UseSaved = false;
                    ReturnAddress = _accountService.GetAccountInfo().Result;
                }

                ReturnAddress.City = _city;
                OnPropertyChanged("City");
            }
        }

        public string State
        {
            get
            {
                return _state;
            }

            set
            {
                if (_state == value) return;
                _state = value;
                if (UseSaved)
                {
                    UseSaved = false;
                    ReturnAddress = _accountService.GetAccountInfo().Result;
                }

                // Set the picker to reflect the new state
                OnPropertyChanged("State");
                // Codes are compared with string Equals, so a typed code must match a region's
                // Code exactly, including case.
                SelectedRegion = Regions.IndexOf(r => r.Code.Equals(_state));

                ReturnAddress.State = _state;
                OnPropertyChanged("SelectedRegion");
            }
        }

        public string PostalCode
        {
            get
            {
                return _postalCode;
            }

            set
            {
                if (_postalCode == value) return;
                _postalCode = value;
                if (UseSaved)
                {
                    UseSaved = false;
                    ReturnAddress = _accountService.GetAccountInfo().Result;
                }

                ReturnAddress.ZipCode = _postalCode;
                OnPropertyChanged("PostalCode");
            }
        }

        public bool UseSaved
        {
            get
            {
                return _useSaved;
            }

            set
            {
                // Turning UseSaved on also turns UseBlank off; turning it off leaves UseBlank
                // unchanged.
                _useSaved = value;

                if (UseSaved) // clicked checkbox and it checked
                {
                    UseBlank = false;
                }

                OnPropertyChanged("UseSaved");
            }
        }

        public bool UseBlank
        {
            get
            {
                return _useBlank;
            }

            set
            {
                _useBlank = value;

                OnPropertyChanged("UseBlank");
            }
        }

        public Color EntryBackground
        {
            get
            {
                return _entryBackground;
            }
            set
            {
                _entryBackground = value;
                OnPropertyChanged("EntryBackground");
            }
        }

        public ICommand PickerChangedCommand { get; protected set; }
        public ICommand UseBlankCommand { get; protected set; }
        public ICommand UseSavedCommand { get; protected set; }
        public ICommand ContinueCommand { get; protected set; }
        public ICommand SaveCommand { get; protected set; }

        public Theme CurrentTheme
        {
            get => _currentTheme;
            set
            {
                _currentTheme = value;
                OnPropertyChanged("CurrentTheme");
            }
        }

        public Template CurrentTemplate
        {
            get => _currentTemplate;
            set
            {
                _currentTemplate = value;
                OnPropertyChanged("CurrentTemplate");
            }
        }

        public EnvelopeViewModel(Theme currentTheme, MobilePrint product, MultiSurfaceBuilderState multiSurfaceBuilderState)
        {
            _dialogService = new DialogService();
            PickerChangedCommand = new Command<object>(OnPick);
            UseBlankCommand = new Command<bool>(OnUseBlankTapped);
            UseSavedCommand = new Command<bool>(OnUseSavedTapped);
            ContinueCommand = new Command(async () => await ContinueTapped());
            SaveCommand = new Command(async () => await SaveTapped());
            // The background starts red and UseBlank starts true; only OnUseBlankTapped changes
            // the colour after this.
            EntryBackground = Color.Red;
            UseBlank = true;
            _product = product;
            CurrentTemplate = _product.Template;
            CurrentTheme = currentTheme;
            _multiSurfaceBuilderState = multiSurfaceBuilderState;

            // In review state the address stored earlier on the product is shown again.
            if (multiSurfaceBuilderState.IsReviewState)
            {
                ReturnAddress = _product.ReturnAddress;
            }

            // Outside review the address is empty; the picker starts on the first region, so the
            // address takes its code.
            PopulateFields(ReturnAddress);
        }

        void OnPick(object selection)
        {
            // Non-Region selections, including null, are ignored. A Region goes through the State
            // setter, which updates ReturnAddress and SelectedRegion.
            if (selection is Region)
            {
                State = (selection as Region).Code;
            }
        }

        void OnUseBlankTapped(bool value)
        {
            UseBlank = value;

            // The blank choice colours the entries with the app's ColorSecondary resource; any
            // other choice gives white.
            if (UseBlank)
            {
                EntryBackground = (Color)Application.Current.Resources["ColorSecondary"];
            }
            else
            {
                EntryBackground = Color.White;
            }
        }

        void OnUseSavedTapped(bool value)
        {
            UseSaved = value;

            // Filling from the account changes only the displayed fields (and the account's blank
            // State); ReturnAddress is left alone until a field is edited.
            if (UseSaved)
            {
                Account account = _accountService.GetAccountInfo().Result;

                if (account != null)
                {
                    PopulateFields(account);
                }
                else
                {
                    _dialogService.ShowMessage(AppResources.NoSavedAddressMsg, AppResources.Attention);

                    // UseSaved is true at this point, so this sets it back to false.
                    UseSaved = !UseSaved;
                }
            }
            else
            {
                // Turning saved off refills the fields from ReturnAddress, creating an empty
                // account first if it is null.
                if (ReturnAddress == null)
                    ReturnAddress = new Account();

                PopulateFields(ReturnAddress);
            }
        }

        async Task ContinueTapped()
        {
            // Removing any earlier entry first lets Add insert a fresh value when the user comes
            // back through this page.
            if (_product.AdditionalInfo.ContainsKey(SpecificationKey.ReturnAddress.ToString()))
                _product.AdditionalInfo.Remove(SpecificationKey.ReturnAddress.ToString());

            // Blank wins over saved, and saved over typed. Blank stores an empty string, saved
            // fetches the account again, and typed formats ReturnAddress. ReturnAddress itself is
            // stored on the product in every case.
            if (_useBlank)
            {
                _product.AdditionalInfo.Add(SpecificationKey.ReturnAddress.ToString(), string.Empty);
            }
            else if (_useSaved)
            {
                _product.AdditionalInfo.Add(SpecificationKey.ReturnAddress.ToString(), AddressToEnvelopeString(await _accountService.GetAccountInfo()));
            }
            else
            {
                _product.AdditionalInfo.Add(SpecificationKey.ReturnAddress.ToString(), AddressToEnvelopeString(ReturnAddress));
            }

            _product.ReturnAddress = ReturnAddress;


            await Navigation.PushAsync(new MultiSurfaceProductReviewPage(CurrentTheme, _product, MultiSurfaceBuilderState.Normal, 0));
        }

        /// <summary>
        /// Unlike continue, save formats the typed ReturnAddress whatever UseBlank and UseSaved
        /// say, and it opens the envelope review page in Normal state.
        /// </summary>
        async Task SaveTapped()
        {
            if (_product.AdditionalInfo.ContainsKey(SpecificationKey.ReturnAddress.ToString()))
                _product.AdditionalInfo.Remove(SpecificationKey.ReturnAddress.ToString());

            _product.AdditionalInfo.Add(SpecificationKey.ReturnAddress.ToString(), AddressToEnvelopeString(ReturnAddress));
            _product.ReturnAddress = ReturnAddress;


            await Navigation.PushAsync(new EnvelopeReviewPage(CurrentTheme, _product, MultiSurfaceBuilderState.Normal));
        }

        /// <summary>
        /// Writes the backing fields directly and raises notifications. This skips the setters, so
        /// nothing but a blank state is written back to the address and UseSaved is not reset. For example, "Ann"
        /// and "Lee" give "Ann Lee", and "1 Main St" with "Apt 2" gives "1 Main St, Apt 2". A null
        /// source part keeps the previous field value.
        /// </summary>
        void PopulateFields(Account address)
        {
            if (address.FirstName != null)
            {
                _name = address.FirstName.Trim();

                if (!string.IsNullOrWhiteSpace(address.LastName))
                    _name += " ";

                OnPropertyChanged("Name");
            }

            if (address.LastName != null)
            {
                if (string.IsNullOrWhiteSpace(Name))
                {
                    _name = address.LastName.Trim();
                }
                else
                {
                    // LastName is appended untrimmed, after the space added above when it is
                    // non-blank.
                    _name += address.LastName;
                }

                OnPropertyChanged("Name");
            }

            if (address.Street != null)
            {
                _street = address.Street;

                if (!string.IsNullOrWhiteSpace(address.Street2))
                    _street += ", ";
                OnPropertyChanged("Street");
            }

            if (address.Street2 != null)
            {
                if (!string.IsNullOrWhiteSpace(Street))
                {
                    _street += address.Street2.Trim();
                }
                else
                {
                    _street = address.Street2.Trim();
                }
                OnPropertyChanged("Street");
            }

            if (address.City != null)
            {
                _city = address.City.Trim();
                OnPropertyChanged("City");
            }

            // A blank state falls back to the first region's code, which is written to the address
            // so that the envelope holds the state the picker shows. Regions must be non-empty or
            // First throws.
            if (!string.IsNullOrWhiteSpace(address.State))
            {
                _state = address.State.Trim();
            }
            else
            {
                _state = address.State = Regions.First().Code;
            }

            OnPropertyChanged("State");
            // The picker index follows the state just set, whether it came from the address or
            // from the first-region fallback.
            SelectedRegion = Regions.IndexOf(r => r.Code.Equals(_state));
            OnPropertyChanged("SelectedRegion");

            if (address.ZipCode != null)
            {
                _postalCode = address.ZipCode.Trim();
                OnPropertyChanged("PostalCode");
            }
        }

        /// <summary>
        /// Builds three parts separated by pipes: name, street, then city, state and zip. Each part
        /// is trimmed and blank pieces are left out, but both pipes always appear. For example, F,
        /// L, S, T, C, ST and Z give "F L|S T|C, ST, Z". With a blank city the last part is "ST,
        /// Z", and an all-blank account gives "||".
        /// </summary>
        string AddressToEnvelopeString(Account address)
        {
            string returnAddress = string.Empty;

            if (!string.IsNullOrWhiteSpace(address.FirstName))
            {
                returnAddress += address.FirstName.Trim();

                if (!string.IsNullOrWhiteSpace(address.LastName))
                    returnAddress += " ";
            }

            if (!string.IsNullOrWhiteSpace(address.LastName))
                returnAddress += address.LastName.Trim();

            returnAddress += "|"; // add pipe for first/last name and street

            if (!string.IsNullOrWhiteSpace(address.Street))
            {
                returnAddress += address.Street.Trim();

                // Street2 is joined with a space here, not the comma PopulateFields uses for
                // display.
                if (!string.IsNullOrWhiteSpace(address.Street2))
                    returnAddress += " ";
            }

            if (!string.IsNullOrWhiteSpace(address.Street2))
                returnAddress += address.Street2.Trim();

            returnAddress += "|"; // add pipe for street and city/state/zip

            if (!string.IsNullOrWhiteSpace(address.City))
                returnAddress += address.City.Trim();

            if (!string.IsNullOrWhiteSpace(address.State))
            {
                if (!string.IsNullOrWhiteSpace(address.City))
                    returnAddress += ", ";

                returnAddress += address.State.Trim();
            }

            if (!string.IsNullOrWhiteSpace(address.ZipCode))
            {
                // A comma goes before the zip only when a city or a state was written before it.
                if (!string.IsNullOrWhiteSpace(address.City) || !string.IsNullOrWhiteSpace(address.State))
                    returnAddress += ", ";

                returnAddress += address.ZipCode.Trim();
            }

            return returnAddress;
        }
    }
}
