using System;
using System.Collections.Generic;
using System.Windows.Input;
using DashboardModels;
using Rg.Plugins.Popup.Services;
using FreshMvvm;
using Driven.Service;
using static Driven.MasterDetailNavContainer;
using Xamarin.Forms;
using System.Collections.ObjectModel;
using Driven.ResX;
using Rg.Plugins.Popup.Contracts;
using Driven.Models;

namespace Driven.PageModels
{
    /// <summary>
    /// Page model for the side menu. It keeps the page details handed to Init and rebuilds the
    /// visible page names from them whenever the sign-in state changes.
    /// </summary>
    public class MenuModel : FreshBasePageModel
    {
        private ObservableCollection<string> pageNames;
        public ObservableCollection<string> PageNames
        {
            get { return pageNames; }
            set
            {
                pageNames = value;
                RaisePropertyChanged(nameof(PageNames));
            }
        }

        /// <summary>
        /// Stores a list of page names and all details on the pages
        /// </summary>
        private List<PageDetails> pageDetails;

        /// <summary>
        /// Client profile object holding details on the logged in user
        /// </summary>
        private ClientProfile clientProfile;
        public ClientProfile ClientProfile
        {
            get { return clientProfile; }
            set
            {
                clientProfile = value;
                RaisePropertyChanged(nameof(ClientProfile));
            }
        }

        /// <summary>
        /// Returns the current app version
        /// </summary>
        public string AppVersion
        {
            get { return Plugin.DeviceInfo.CrossDeviceInfo.Current.AppVersion; }
        }

        public ICommand MenuItemSelectedCommand { get; protected set; }
        public ICommand LogoutCommand { get; protected set; }

        public MenuModel(
            IProfile profileService,
            IAddress addressService,
            IAuth authService)
        {
            // Page names are matched by their literal text, so these strings must equal the Name
            // values in the page details.
            MenuItemSelectedCommand = new Command<String>(async (pageName) =>
            {
                if (pageName == "Make a Booking")
                {
                    // The cast assumes the "Make a Booking" entry is a NavigationPage whose
                    // current page is bound to a MainPageModel.
                    NavigationPage currentPage = (NavigationPage)App.MainNavigationContainer.GetPage(pageName);
                    var mainPageVm = ((MainPageModel)currentPage.CurrentPage.BindingContext);

                    if (mainPageVm.CheckForBookingProgress())
                    {
                        if (await CoreMethods.DisplayAlert(AppResources.AlertTitleText, AppResources.ConfirmBookingProgressClear, AppResources.AlertYesText, AppResources.AlertNoTest))
                        {
                            IPopupNavigation popupNavigationInstance = PopupNavigation.Instance;
                            // Popups are removed without animation, and only when at least one is
                            // open.
                            if (popupNavigationInstance.PopupStack.Count > 0)
                            {
                                await popupNavigationInstance.PopAllAsync(false);
                            }

                            // The booking is reset only after the user confirms. If they decline,
                            // navigation still happens and the booking in progress is kept.
                            mainPageVm.ResetScreen(false);
                        }
                    }

                    App.MainNavigationContainer.NavigateToPage(pageName);
                }
                else if (pageName == "Manage Bookings")
                {
                    await App.MainNavigationContainer.PushPage(FreshPageModelResolver.ResolvePageModel<ViewBookingsModel>(),
                        true,
                        true);
                }
                else if (pageName == "Manage Projects")
                {
                    await App.MainNavigationContainer.PushPage(FreshPageModelResolver.ResolvePageModel<ProjectsModel>(),
                        true,
                        true);
                }
                else
                {
                    await App.MainNavigationContainer.PushPage(App.MainNavigationContainer.GetPage(pageName), true, true);
                }

                // The menu closes after every kind of navigation.
                App.MainNavigationContainer.IsPresented = false;
            });

            LogoutCommand = new Command(async () =>
            {
                // The menu closes before the prompt, so it stays closed whether or not the user
                // confirms.
                App.MainNavigationContainer.IsPresented = false;
                if (await CoreMethods.DisplayAlert(AppResources.AlertTitleText, AppResources.LogoutConfirmation, AppResources.AlertYesText, AppResources.AlertNoTest))
                {
                    //Put a 'guest' token back onto the device now the user is logged out, forgetting
                    //the user's credentials so a later 403 cannot sign them back in
                    authService.ClearCredentialsAndSession();
                    try
                    {
                        // A failure here is logged and logout carries on, so credentials and
                        // caches are still cleared.
                        await authService.Guest();
                    } catch (Exception ex)
                    {
                        Logger.AddException(ex, LogLevel.Error);
                    }

                    CredentialStorage.Delete();
                    profileService.DeleteCache();
                    addressService.DeleteCache();

                    //Fire a event on the pages to say the profile updated
                    //Need to use the app to publish this event to all others as if you use the
                    //MessagingCenter functionality, it calls out to all models not in a menu context etc
                    App.OnRefreshedClientProfile(this);

                    // The profile is cleared after other pages are notified, and the menu is then
                    // rebuilt for a guest.
                    ClientProfile = null;
                    // With loggedIn false, only pages not flagged OnlyLoggedIn are listed.
                    PopulateMenuList(false, false);
                }
            });

            //A login inside the app (login, registration, password reset) shows its profile here;
            //the start-up sign-in and the logout update the menu themselves
            App.RefreshedClientProfile += async (sender, e) =>
            {
                if (sender != this && !(sender is App) && CredentialStorage.CheckForStoredLogin() != null)
                {
                    UpdateProfileData(await profileService.GetProfile(), true, authService.Session?.CanSeeProjects == true);
                }
            };
        }

        /// <summary>
        /// Initialises the pagemodel after creation and on navigation
        /// We store the list of page names and information for later as the PopulateMenuList method
        /// gets called a number of times. This way we dont need to get the data back
        /// </summary>
        public override void Init(object initData)
        {
            //Load up the page detail data
            pageDetails = (List<PageDetails>)initData;
            // pageDetails must be set before the menu is built, because PopulateMenuList iterates
            // over it.
            PopulateMenuList(false, false);
            base.Init(initData);
        }

        /// <summary>
        /// Populates the menu locked against certain pages that dont show up
        /// depending on the parameters
        /// </summary>
        /// <param name="loggedIn"></param>
        /// <param name="canSeeProjects"></param>
        private void PopulateMenuList(bool loggedIn, bool canSeeProjects)
        {
            // A new collection replaces the old one, so the bound list receives a single property
            // change instead of one per item.
            PageNames = new ObservableCollection<string>();

            foreach (var pageDetail in pageDetails)
            {
                //Project pages only for those who can see projects
                if (pageDetail.SeeProjects && !canSeeProjects)
                {
                    continue;
                }

                //If we are logged in, only return the pages with the LoggedIn flag set
                if (pageDetail.OnlyLoggedIn && loggedIn)
                {
                    PageNames.Add(pageDetail.Name);
                    continue;
                }

                //Otherwise add the page if its not protected
                if (!pageDetail.OnlyLoggedIn && !pageDetail.SeeProjects)
                {
                    PageNames.Add(pageDetail.Name);
                }

                //Add the project page if they can see the projects.
                //The only condition being they can't see any other LoggedIn only pages which we cant bind too
                if (loggedIn && pageDetail.SeeProjects)
                {
                    PageNames.Add(pageDetail.Name);
                }
            }
        }

        /// <summary>
        /// Updates the related profile data on the model if a new profile comes available as we log in
        /// </summary>
        /// <param name="profile"></param>
        public void UpdateProfileData(ClientProfile profile, bool loggedIn, bool canSeeProjects)
        {
            // The profile is set before the menu is rebuilt.
            ClientProfile = profile;
            PopulateMenuList(loggedIn, canSeeProjects);
        }
    }
}
