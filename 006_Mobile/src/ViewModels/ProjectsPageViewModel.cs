/*
 * Backs the saved-projects page for the current working product. Construction loads that product
 * type's projects from the project cache and shows the empty-state view when there are none.
 * Otherwise it starts a server check that deletes any project whose theme comes back flagged
 * false. Edit sets the global working product and pushes a multi-surface builder for the chosen
 * project. Delete asks for confirmation, removes matching cart lines and then removes the cached
 * project. The create-new command is handed to a landing-page view model built for the same
 * product type.
 */
namespace Mobile.ViewModels
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows.Input;
    using Bradetec.Libraries.Caching;
    using Bradetec.Libraries.Common.Models.Content;
    using Bradetec.Libraries.Common.Models.Product;
    using Bradetec.Libraries.Localization;
    using Bradetec.Libraries.TemplateRender;
    using DLToolkit.Forms.Controls;
    using MvvmHelpers;
    using Mobile.Enumerations;
    using MultiSurfaceBuilderEnums = Mobile.Enumerations.MultiSurfaceBuilderEnums;
    using Mobile.Localization.Resx;
    using Mobile.Models;
    using Mobile.Models.Functions;
    using Mobile.Services;
    using Mobile.Services.Project;
    using Mobile.Views;
    using SimpleInjector;
    using Xamarin.Forms;
    using Microsoft.AppCenter.Crashes;
    using Bradetec.Libraries.Telemetry.Interfaces;

    public class ProjectsPageViewModel : BaseViewModel
    {
        #region Private Members
        /// <summary>
        /// Services are resolved from the container in field initializers, which run before either
        /// constructor body, so the container must be ready even when the second constructor
        /// supplies its own cache and dialog service.
        /// </summary>
        private readonly IProjectCache _projectCache = App.Container.GetInstance<IProjectCache>();
        private readonly IDialogService _dialogService = App.Container.GetInstance<IDialogService>();
        private readonly IValidateThemesService _validateThemesService = App.Container.GetInstance<IValidateThemesService>();
        private readonly ILoadingPageService _loadingPageService = DependencyService.Get<ILoadingPageService>();
        private readonly Services.Cart.ICartService _cartService = App.Container.GetInstance<Services.Cart.ICartService>();
        private string _creationDate;
        private string _previewPath;
        private int _selectedItem;
        private bool _isNoProjectsPageVisible;
        private ProductLandingPageViewModel _productLandingPageVm;
        private ObservableRangeCollection<Mobile.Models.SavedProjectTemplate> _savedProjects;
        bool _noNetworkAvailable = false;
        #endregion

        #region public Properties
        /// <summary>
        /// Set only by theme validation, when the validation service returns no result.
        /// </summary>
        public bool NoNetworkAvailable
        {
            get { return _noNetworkAvailable; }
            set
            {
                _noNetworkAvailable = value;
                OnPropertyChanged(nameof(NoNetworkAvailable));
            }
        }

        /// <summary>
        /// Replaced as a whole on load, then shrunk in place by delete and by theme validation; the
        /// empty-state checks read its Count.
        /// </summary>
        public ObservableRangeCollection<SavedProjectTemplate> SavedProjects
        {
            get { return _savedProjects; }
            set
            {
                _savedProjects = value;
                OnPropertyChanged();
            }
        }

        public string CreationDate
        {
            get { return _creationDate; }
            set
            {
                _creationDate = value;
                OnPropertyChanged();
            }
        }

        public string PreviewPath
        {
            get { return _previewPath; }
            set
            {
                _previewPath = value;
                OnPropertyChanged();
            }
        }

        public int SelectedItem
        {
            get
            {
                return _selectedItem;
            }
            set
            {
                _selectedItem = value;
                OnPropertyChanged();
            }
        }

        public bool IsNoProjectsPageVisible
        {
            get
            {
                return _isNoProjectsPageVisible;
            }
            set
            {
                _isNoProjectsPageVisible = value;
                OnPropertyChanged();
            }
        }
        #endregion

        #region Bound Commands
        public ICommand EditTappedCommand
        {
            get
            { 
                // A new command is built on every read of the property, and each one forwards the
                // tapped project to EditProjectAsync.
                return new Command<SavedProjectTemplate>(async (SavedProjectTemplate project) =>
                await EditProjectAsync(project));
            }
        }

        /// <summary>
        /// Assigned in Setup to the landing-page view model's edit-page navigation.
        /// </summary>
        public ICommand CreateNewButton { get; protected set; }
        public ICommand SelectProjectCommand { get; protected set; }
        public ICommand DeleteTappedCommand
        {
            get
            {
                return new Command<SavedProjectTemplate>(async (proj) => await DeleteProjectAsync(proj));
            }
        }
        #endregion

        #region Public Methods
        public async Task EditProjectAsync(SavedProjectTemplate project)
        {
            // Further taps are ignored while an edit is still opening; the flag is cleared only
            // after the builder page has been pushed.
            if(_isEditButtonTapped)
            {
                return;
            }

            _isEditButtonTapped = true;
            MultiSurfaceProductBuilder nextPage = null;

            // The builder page is constructed on a worker thread, and App.WorkingProduct is
            // switched to this project's product before that construction.
            await Task.Run(async () =>
            {
                App.WorkingProduct = project.Product.Product;
                
                nextPage = new MultiSurfaceProductBuilder(project.Theme, project.Product, MultiSurfaceBuilderEnums.MultiSurfaceBuilderState.Edit, 0);
            });

            // Allow user to edit this project
            Device.BeginInvokeOnMainThread(async () =>
            {
                // The push runs on the UI thread, and this callback is queued rather than awaited,
                // so the method's task can finish before the page appears.
                await Navigation.PushAsync(nextPage);
                _isEditButtonTapped = false;
            });
        }

        /// <summary>
        /// Keeps the container-resolved cache and dialog service.
        /// </summary>
        public ProjectsPageViewModel(INavigation navigation, ProductType product)
        {
            Setup(navigation, product);
        }

        /// <summary>
        /// Replaces the container-resolved cache and dialog service with the supplied ones; the
        /// validation, cart and loading services still come from the container.
        /// </summary>
        public ProjectsPageViewModel(INavigation navigation, IProjectCache projectCacheService, IDialogService dialogService, ProductType product)
        {
            _projectCache = projectCacheService;
            _dialogService = dialogService;
            Setup(navigation, product);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Navigation and the landing-page view model are set before InitializeProjectsPage, which
        /// runs here during construction.
        /// </summary>
        private void Setup(INavigation navigation, ProductType product)
        {
            Navigation = navigation;

            _productLandingPageVm = new ProductLandingPageViewModel(navigation);
            _productLandingPageVm.ProductType = product;

            CreateNewButton = new Command(_productLandingPageVm.GoToProductEditPage);

            InitializeProjectsPage();
        }

        private void InitializeProjectsPage()
        {
            var savedProjects = new List<SavedProjectTemplate>();
            // Blocks on the cache load, keyed by the name of App.WorkingProduct's type, so the
            // working product must be set before this view model is created.
            savedProjects = _projectCache.LoadProjects(App.WorkingProduct.Type.Name).Result;

            SavedProjects = new ObservableRangeCollection<SavedProjectTemplate>(savedProjects);

            // An empty cache shows the empty-state view. Otherwise validation is started but not
            // awaited, so projects with invalid themes may disappear from the list after the
            // constructor returns.
            if (SavedProjects.Count == 0)
            {
                LoadNoSavedProjects();
            }
            else
            {
                // Ensure that we are not showing a theme or content that is invalid
                CheckIfThemesAreValid(SavedProjects);
                this.IsNoProjectsPageVisible = false;
            }
        }

        private async Task<bool> ConfirmDeletion()
        {
            // IsBusy is raised before the prompt and left for the caller to clear, on both the
            // confirm path and the cancel path.
            IsBusy = true;

            return await _dialogService.ShowMessage(AppResources.DeleteSavedProjectVerification,
                                         AppResources.WishToContinue,
                                         AppResources.Yes,
                                         AppResources.No);
        }


        private bool _isEditButtonTapped = false;

        private async Task DeleteProjectAsync(SavedProjectTemplate project)
        {
            if (await ConfirmDeletion())
            {
                // Cart items of the project's product type are matched to the project by the Id of
                // their first template. They are removed before the project itself, so no cart
                // line remains that points at a deleted project.
                var cartItemsWithProject = _cartService.CurrentCart.GetItemsOfType(project.Product.ProductType).Where(
                    p => p.Templates.First().Id.Equals(project.ProjectId));

                if (cartItemsWithProject.Any())
                    await _cartService.RemoveMultipleItems(cartItemsWithProject);

                await _projectCache.DeleteProject(project);
                SavedProjects.Remove(project);
                IsBusy = false;
            }

            // Runs whether or not deletion was confirmed, and switches to the empty-state view
            // once the last project is gone.
            if (SavedProjects.Count == 0)
            {
                LoadNoSavedProjects();
            }

            IsBusy = false;
        }

        private void DisplayInvalidThemesAlert()
        {
            _dialogService.ShowMessage(AppResources.ThemesNotAvailableMessageSavedProjects, AppResources.ThemesNotAvailableTitle);
        }

        private void LoadNoSavedProjects()
        {
            IsNoProjectsPageVisible = true;
        }

        /// <summary>
        /// Builds a product-SKU-to-themes map by passing the dictionary through the validation
        /// service once per complete project, then sends it for validation and prunes the list. A
        /// null response is treated as no network: nothing is removed and NoNetworkAvailable is
        /// set.
        /// </summary>
        public async Task CheckIfThemesAreValid(ObservableRangeCollection<SavedProjectTemplate> savedProjects)
        {
            var productsWithThemes = new Dictionary<string, IList<string>>();
            foreach (SavedProjectTemplate savedProject in SavedProjects)
            {
                // Projects missing a theme, a product or a product Id are left out of the request.
                if (!SavedProjectHasNullProperties(savedProject))
                {
                    productsWithThemes = _validateThemesService.GetThemesForValidation(productsWithThemes, savedProject.Theme.Id, savedProject.Product.ProductSku);
                }
            }

            ValidateThemesResponse result = await _validateThemesService.GetValidatedThemes(productsWithThemes);
            if (result != null)
            {
                // The invalid-themes alert is shown when the removal pass returns false.
                if (!ProjectsToBeRemoved(result, savedProjects) )
                {
                    IsBusy = false;
                    DisplayInvalidThemesAlert();
                }
                IsBusy = false;
            }
            else
            {
                NoNetworkAvailable = true;
            }
        }

        private bool ProjectsToBeRemoved(ValidateThemesResponse result, ObservableRangeCollection<SavedProjectTemplate> savedProjects)
        {
            IsBusy = true;
            return DetermineIfProjectsAreRemoved(result, savedProjects);
        }

        /// <summary>
        /// Visits each project that has complete data and whose product SKU maps to a non-null
        /// entry in the response. Any project whose theme is flagged false is deleted from the
        /// cache and removed from SavedProjects.
        /// </summary>
        private bool RemoveInvalidProjects(Dictionary<string, Dictionary<string, bool>> validThemeIds, ObservableRangeCollection<SavedProjectTemplate> savedProjects)
        {
            IsBusy = true;
            bool isAnyProjectsMarked = false;
            ObservableRangeCollection<SavedProjectTemplate> projectsBeforeRemoval = new ObservableRangeCollection<SavedProjectTemplate>();
            // Iterates a snapshot copy because the loop removes items from SavedProjects, which is
            // the same collection passed in when validation calls this method.
            foreach (SavedProjectTemplate savedProject in savedProjects.ToList())
            {
                projectsBeforeRemoval.Add(savedProject);
                if (!SavedProjectHasNullProperties(savedProject))
                {
                    if (ThemeIdsIsNotNull(validThemeIds, savedProject))
                    {
                        if (!IsValidThemeIds(savedProject, validThemeIds))
                        {
                            _projectCache.DeleteProject(savedProject);
                            SavedProjects.Remove(savedProject);
                        }
                        isAnyProjectsMarked = IsValidThemeIds(savedProject, validThemeIds);
                    }
                }
            }
            if (projectsBeforeRemoval.Count != savedProjects.Count)
            {
                isAnyProjectsMarked = true;
            }
            savedProjects = projectsBeforeRemoval;

            return isAnyProjectsMarked;
        }

        /// <summary>
        /// The SKU must be a key in the response dictionary; indexing a missing key throws
        /// KeyNotFoundException rather than returning false.
        /// </summary>
        public bool ThemeIdsIsNotNull(Dictionary<string, Dictionary<string, bool>> validThemeIds, SavedProjectTemplate savedProject)
        {
            return validThemeIds[savedProject.Product.ProductSku] != null;
        }

        /// <summary>
        /// Returns the validity flag stored for this project's theme Id under its product SKU; both
        /// keys must be present.
        /// </summary>
        public bool IsValidThemeIds(SavedProjectTemplate savedProject, Dictionary<string, Dictionary<string, bool>> validThemeIds)
        {
            return validThemeIds[savedProject.Product.ProductSku][savedProject.Theme.Id];
        }

        public bool DetermineIfProjectsAreRemoved(ValidateThemesResponse response, ObservableRangeCollection<SavedProjectTemplate> savedProjects)
        {
            return RemoveInvalidProjects(response.Themes, savedProjects);
        }

        /// <summary>
        /// True when the project cannot be validated because its Theme, Product or Product.Id is
        /// missing.
        /// </summary>
        public bool SavedProjectHasNullProperties(SavedProjectTemplate savedProject)
        {
            return savedProject.Theme == null || savedProject.Product == null || savedProject.Product.Id == null;
        }


        #endregion


    }
}
