/*
 * Boots the Xamarin.Forms app: it registers the API and domain services as FreshIOC singletons,
 * builds the master-detail navigation container, and picks either the introduction page or that
 * container as MainPage. It then restores a stored login or opens a guest session, and may push a
 * tracking page or a password-reset popup. The navigation container, the background timestamp and
 * the events are static, so the static EnteringBackground and EnteringForeground methods can reach
 * them. Services must be registered before the login methods run, because those methods resolve
 * their services from FreshIOC.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DashboardModels;
using Driven.ApiClient;
using Driven.Service;
using Driven.Platform;
using FreshMvvm;
using Driven.Models;
using Driven.PageModels;
using Logger = Driven.Service.Logger;

namespace Driven
{
    public partial class App : Application
    {
        /// <summary>
        /// Assigned in SetupNavigationContainer. The static methods and popups below dereference
        /// it, so they must not run before the constructor has finished setup.
        /// </summary>
        public static global::Driven.MasterDetailNavContainer MainNavigationContainer;        

        /// <summary>
        /// Raised at the end of every EnteringForeground call, with typeof(App) as sender and null
        /// event args.
        /// </summary>
        public static event EventHandler ReturnedFromBackground;
        /// <summary>
        /// Raised through OnRefreshedClientProfile. At startup it fires once before the login
        /// attempt and once after it, and again when stored credentials are rejected.
        /// </summary>
        public static event EventHandler RefreshedClientProfile;

        /// <summary>
        /// Set by CheckForCredentialsAndLogin to true when a stored login was found, before that
        /// login is attempted.
        /// </summary>
        public static bool HasStoredCredentials { get; set; }
        public static bool UsePopupAnimations { get; set; }
        /// <summary>
        /// Set to true when the constructor receives a reset configuration. Nothing in this class
        /// sets it back to false.
        /// </summary>
        public static bool PasswordResetStart { get; set; }
        public static bool DisableScreenshotCache { get; set; }

        /// <summary>
        /// Local time taken by EnteringBackground. If EnteringForeground runs without it ever being
        /// set, it stays DateTime.MinValue, and the two-minute check in EnteringForeground is
        /// always true.
        /// </summary>
        private static DateTime BackgroundStarted;

        /// <summary>
        /// Per-instance flag, so the connection warning popup is shown at most once for each App
        /// object.
        /// </summary>
        private bool HasShownConnectionWarning = false;

        /// <summary>
        /// Setup must run in this order: services are registered, then the navigation container is
        /// built, then the first page is chosen. Login, tracking and password reset come last.
        /// </summary>
        public App(AccountStore accountStore, TrackingConfiguration trackingConfiguration = null, PasswordResetConfiguration passwordResetConfiguration = null)
        {                
            CredentialStorage.AccountStoreRef = accountStore;
            UsePopupAnimations = true;

            Logger.Add("FormsGoogleMapsBindings.Init() start", LogLevel.Debug);
            global::Xamarin.FormsGoogleMapsBindings.Init();
            Logger.Add("FormsGoogleMapsBindings.Init() finished", LogLevel.Debug);

            Logger.Add("App.InitializeComponent() start", LogLevel.Debug);
            InitializeComponent();
            Logger.Add("App.InitializeComponent() finished", LogLevel.Debug);

            Logger.Add("RegisterServices() start", LogLevel.Debug);
            RegisterServices();
            Logger.Add("RegisterServices() finished", LogLevel.Debug);

            Logger.Add("SetupNavigationContainer() start", LogLevel.Debug);
            SetupNavigationContainer();
            Logger.Add("SetupNavigationContainer() finished", LogLevel.Debug);

            Logger.Add("ShowFirstPage() start", LogLevel.Debug);
            if (passwordResetConfiguration != null)
            {
                // Set before ShowFirstPage so that pages resolved there can already read it.
                PasswordResetStart = true;                
            }            
            ShowFirstPage();
            Logger.Add("ShowFirstPage() finished", LogLevel.Debug);

            try
            {
                // Because the method is async void, this catch only sees exceptions thrown before
                // its first await.
                CheckForCredentialsAndLogin();
            }
            catch(Exception ex)
            {
                Logger.AddException(ex, LogLevel.Error);
            }

            // The login started above runs async void, so tracking and password reset are started
            // while it may still be in progress.
            LoadTracking(trackingConfiguration);
            ShowPasswordReset(passwordResetConfiguration);
        }

        public static void OnRefreshedClientProfile(object sender)
        {
            RefreshedClientProfile?.Invoke(sender, new EventArgs());
        }

        public void LoadTracking(TrackingConfiguration trackingConfiguration)
        {
            if (trackingConfiguration == null)
            {
                return;
            }

            // Queued to the UI thread with a 500 ms delay. The constructor has returned by then
            // and MainPage has been set.
            Device.BeginInvokeOnMainThread(async () =>
            {
                await Task.Delay(500);
                Page page = FreshPageModelResolver.ResolvePageModel<TrackingPageModel>(trackingConfiguration);
                await MainNavigationContainer.PushPage(page, true, true);
            });
        }

        /// <summary>
        /// Async void, so the constructor does not wait for the popup to appear.
        /// </summary>
        public async void ShowPasswordReset(PasswordResetConfiguration passwordResetConfiguration)
        {
            if (passwordResetConfiguration == null)
            {
                return;
            }

            Page page = FreshPageModelResolver.ResolvePageModel<ResetPasswordPageModel>(passwordResetConfiguration);
            // The page resolved for ResetPasswordPageModel must be a PopupPage, otherwise this
            // cast throws InvalidCastException.
            await MainNavigationContainer.PushPopup((Rg.Plugins.Popup.Pages.PopupPage)page);            
        }

        private void ShowFirstPage()
        {
            ISettings settings = DependencyService.Get<ISettings>();

            // Handed to IntroductionModel as its init data. When called, it swaps MainPage to the
            // navigation container and saves the flag, so later launches skip the introduction.
            Action OpenMainApp = () =>
            {
                MainPage = MainNavigationContainer;
                settings.SaveSetting("getting_started", true);
            };

            // Only whether the setting exists is checked, not its value.
            if (settings.CheckIfSettingExists("getting_started") == false)
            {
                MainPage = FreshPageModelResolver.ResolvePageModel<IntroductionModel>(OpenMainApp);
                return;
            }

            OpenMainApp();
        }

        private async void CheckForCredentialsAndLogin()
        {
            AuthRequest authRequest = CredentialStorage.CheckForStoredLogin();

            // Fired before the async login so listeners can show the pre-login state, and fired
            // again after it with the result.
            OnRefreshedClientProfile(this);

            if (authRequest != null)
            {
                HasStoredCredentials = true;
                await DoLogin(authRequest);
            }
            else
            {
                HasStoredCredentials = false;
                await DoGuest();
            }

            OnRefreshedClientProfile(this);
        }

        /// <summary>
        /// Starts a guest session. Airports are fetched only when Guest returns a non-null
        /// response.
        /// </summary>
        private async Task DoGuest()
        {
            Service.IAuth authService = FreshIOC.Container.Resolve<Service.IAuth>();
            Service.IAddress addressService = FreshIOC.Container.Resolve<Service.IAddress>();

            AuthResponse result = await authService.Guest();
            if (result != null)
            {
                await addressService.GetAirports();
            }
        }

        private async Task DoLogin(AuthRequest authRequest)
        {
            Service.IAuth authService = FreshIOC.Container.Resolve<Service.IAuth>();
            Service.IProfile profileService = FreshIOC.Container.Resolve<Service.IProfile>();
            Service.IAddress addressService = FreshIOC.Container.Resolve<Service.IAddress>();

            ClientProfile profile = null;
            AuthResponse result = null;

            // Both calls share one try. If Do throws, GetProfile is skipped and both result and
            // profile stay null.
            try
            {
                result = await authService.Do(authRequest.Email, authRequest.Password);
                profile = await profileService.GetProfile();
            }
            catch (Exception ex)
            {
                Logger.AddException(ex, LogLevel.Error);
            }

            // Only an explicit failure (a response with Success false) clears the stored login. A
            // null result from an exception falls into the else branch. Example: the network
            // fails, result stays null, passengers and airports are still requested, and the
            // profile is not pushed to the menu.
            if (result != null && result.Success == false)           
            {
                //clear down the credentials
                CredentialStorage.Delete();
                profileService.DeleteCache();
                addressService.DeleteCache();
                authService.ClearCredentialsAndSession();
                OnRefreshedClientProfile(this);
                MainNavigationContainer.UpdateProfileData(null, false, false);
            }
            else
            {
                //load additional things
                await profileService.GetPassengers();
                await addressService.GetAirports();
            

                // The menu profile is updated only when both the auth response and the profile
                // exist. A successful auth whose profile fetch threw leaves profile null and skips
                // this.
                if (result != null && profile != null)
                {
                    MainNavigationContainer.UpdateProfileData(profile, true, authService.Session.CanSeeProjects);
                }
            }
        }

        private void SetupNavigationContainer()
        {
            // Set before any ResolvePageModel call, including those in AddPage and in
            // ShowFirstPage, which runs later.
            FreshPageModelResolver.PageModelMapper = new PageModelMapper();

            MainNavigationContainer = new MasterDetailNavContainer();
            // The title "Make a Booking" is also the key that EnteringBackground and
            // EnteringForeground use to find this page, so renaming it here breaks those lookups.
            MainNavigationContainer.AddPage<MainPageModel>(new MasterDetailNavContainer.PageDetails("Make a Booking"), null);
            MainNavigationContainer.AddPage<ViewBookingsModel>(new MasterDetailNavContainer.PageDetails("Manage Bookings", true), null);
            MainNavigationContainer.AddPage<ProjectsModel>(new MasterDetailNavContainer.PageDetails("Manage Projects", true, true), null);
            MainNavigationContainer.AddPage<ContactPageModel>(new MasterDetailNavContainer.PageDetails("Contact Us"), null);
            MainNavigationContainer.AddPage<LegalModel>(new MasterDetailNavContainer.PageDetails("Legal"), null);
            MainNavigationContainer.Init("Your Name", null);            
        }

        private void RegisterServices()
        {
            //Api services
            FreshIOC.Container.Register<IHttpClient, HttpClientWrapper>().AsSingleton();
            FreshIOC.Container.Register<ICertificatePinning, CertificatePinning>().AsMultiInstance();
            // The HTTP client singleton is resolved and initialised immediately, before the
            // services that depend on it are registered.
            FreshIOC.Container.Resolve<IHttpClient>().Init(); //initialise http client

            FreshIOC.Container.Register<IApiCallHandler, ApiCallHandler>().AsSingleton();
            FreshIOC.Container.Register<IToken, Token>().AsSingleton();
            FreshIOC.Container.Register<ApiClient.IAddress, ApiClient.Address>().AsSingleton();
            FreshIOC.Container.Register<ApiClient.IBooking, ApiClient.Booking>().AsSingleton();
            FreshIOC.Container.Register<ApiClient.IProfile, ApiClient.Profile>().AsSingleton();
            FreshIOC.Container.Register<ApiClient.IFlightCheck, ApiClient.FlightCheck>().AsSingleton();
            FreshIOC.Container.Register<ApiClient.IRegistration, ApiClient.Registration>().AsSingleton();
            FreshIOC.Container.Register<Driven.ApiClient.IVersion, ApiClient.Version>().AsSingleton();

            //domain service
            FreshIOC.Container.Register<Service.ICacheStorage, CacheStorage>().AsSingleton();
            FreshIOC.Container.Register<Service.IAuth, Service.Auth>().AsSingleton();
            FreshIOC.Container.Register<Service.IAddress, Service.Address>().AsSingleton();
            FreshIOC.Container.Register<Service.IProfile, Service.Profile>().AsSingleton();
            FreshIOC.Container.Register<Service.IBooking, Service.Booking>().AsSingleton();
            FreshIOC.Container.Register<Service.IFlightCheck, Service.FlightCheck>().AsSingleton();
            FreshIOC.Container.Register<Service.IRegistration, Service.Registration>().AsSingleton();
            FreshIOC.Container.Register<Service.IGps, Service.Gps>().AsSingleton();
            FreshIOC.Container.Register<Driven.Service.IVersion, Service.Version>().AsSingleton();

            // Resolving after all registrations gives the same singleton instances that later
            // Resolve calls return, so the wiring below applies app-wide.
            Service.IAuth authService = FreshIOC.Container.Resolve<Service.IAuth>();
            IApiCallHandler apiCallHandler = FreshIOC.Container.Resolve<IApiCallHandler>();
            IHttpClient httpClient = FreshIOC.Container.Resolve<IHttpClient>();

            // Cross-wires the singletons: the call handler gets the HTTP client, and the client
            // gets the auth service.
            apiCallHandler.SetHttpClient(httpClient);
            httpClient.SetAuthService(authService);
            httpClient.ShowConnectionWarning += HttpClient_ShowConnectionWarning;

            Service.IVersion versionService = FreshIOC.Container.Resolve<Service.IVersion>();
            versionService.Check();
        }

        private void HttpClient_ShowConnectionWarning(object sender, EventArgs e)
        {
            // Later warnings are ignored once the flag is set. BeginInvokeOnMainThread makes the
            // popup push run on the UI thread, whichever thread raised the event.
            if(HasShownConnectionWarning == false)
            {
                HasShownConnectionWarning = true;                
                Device.BeginInvokeOnMainThread(async () => 
                {
                    await MainNavigationContainer.PushPopup(new Pages.ConnectionWarningPopup(), UsePopupAnimations);                    
                });
            }
        }

        /// <summary>
        /// Records when the app went to the background. On iOS only, it also tells the booking page
        /// model that its view is disappearing, and only when the root of the "Make a Booking"
        /// stack is a MainPage.
        /// </summary>
        public static void EnteringBackground()
        {
            BackgroundStarted = DateTime.Now;

            if (Device.RuntimePlatform == Device.iOS)
            {
                var mainNav = (NavigationPage)MainNavigationContainer.Pages["Make a Booking"];
                if (mainNav.RootPage.GetType() == typeof(Pages.MainPage))
                {
                    MainPageModel vm = (MainPageModel)mainNav.RootPage.BindingContext;
                    vm.SendViewIsDisappearing();
                }
            }
        }

        public static void EnteringForeground()
        {
            // On every platform, the BindingContext is cast to MainPageModel before the root page
            // type is checked. The appearing notice is sent only if the view was displayed before.
            var mainNav = (NavigationPage)MainNavigationContainer.Pages["Make a Booking"];
            MainPageModel vm = (MainPageModel)mainNav.RootPage.BindingContext;
            if (vm.ViewHasBeenDisplayed && mainNav.RootPage.GetType() == typeof(Pages.MainPage))
            {                
                vm.SendViewIsAppearing();
            }            

            // Example: backgrounded at 10:00:00 and foregrounded at 10:02:30 gives 2.5 minutes.
            // Since 2.5 >= 2, the user is asked whether to clear any booking in progress.
            TimeSpan diff = DateTime.Now.Subtract(BackgroundStarted);
            if (diff.TotalMinutes >= 2)
            {
                mainNav = (NavigationPage)MainNavigationContainer.GetPage("Make a Booking");
                // Uses the root page of the stack, not the page on top, and casts its BindingContext.
                // The root page must be bound to a MainPageModel.
                MainPageModel mainPageVm = (MainPageModel)mainNav.RootPage.BindingContext;
                bool progress = mainPageVm.CheckForBookingProgress();
                if (progress)
                {
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        // A "yes" closes every open popup without animation and then resets the
                        // booking screen. A "no" leaves everything as it was.
                        if (await mainPageVm.CoreMethods.DisplayAlert(Driven.ResX.AppResources.AlertTitleText, Driven.ResX.AppResources.ConfirmBookingProgressClear, Driven.ResX.AppResources.AlertYesText, Driven.ResX.AppResources.AlertNoTest))
                        {                        
                            var popupNavigation = Rg.Plugins.Popup.Services.PopupNavigation.Instance;
                            if (popupNavigation.PopupStack.Count > 0)
                            {
                                await popupNavigation.PopAllAsync(false);  //clear all dialogs                            
                            }

                            mainPageVm.ResetScreen(false); //clear                            
                        }
                    });                    
                }
            }

            // Raised before the user has answered the queued prompt, because the alert runs later
            // on the main thread.
            ReturnedFromBackground?.Invoke(typeof(App), null);
        }


        /// <summary>
        /// Passes app links straight to the base class and adds no handling of its own.
        /// </summary>
        protected override void OnAppLinkRequestReceived(Uri uri)
        {
            base.OnAppLinkRequestReceived(uri);
        }

        protected override void OnStart()
        {
            // Handle when your app starts

        }

        /// <summary>
        /// Sleep and resume are handled by the static EnteringBackground and EnteringForeground
        /// methods instead, so these overrides are empty.
        /// </summary>
        protected override void OnSleep()
        {
            // Handle when your app sleeps
        }

        protected override void OnResume()
        {
            // Handle when your app resumes
        }
    }
}
