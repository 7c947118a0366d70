/*
 * Turns a master-detail page into a FreshMvvm navigation service. It registers itself in FreshIOC
 * under a name and keeps named root pages, each wrapped in a NavigationPage, switching the Detail
 * between them. AddPage fills _pagesInner, _pages and _pageNames in the same call, and
 * SwitchSelectedRootPageModel relies on their order lining up. Init builds the menu as Master and
 * must run before the menu-related methods. Pushes and pops go either modally through Navigation
 * or onto the current Detail's stack, and popups go through Rg.Plugins.Popup.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using FreshMvvm;
using Rg.Plugins.Popup.Services;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using System.Collections.ObjectModel;
using Driven.Service;
using Driven.Models;
using DashboardModels;

namespace Driven
{
    public class MasterDetailNavContainer : MasterDetailPage,
        IFreshNavigationService
    {
        /// <summary>
        /// Describes one menu entry: its title plus two flags that default to false; the list of
        /// these is passed to the menu page model in CreateMenuPage.
        /// </summary>
        public class PageDetails
        {
            public String Name { get; set; }
            public Boolean OnlyLoggedIn { get; set; }
            public Boolean SeeProjects { get; set; }

            public PageDetails(String Name, Boolean OnlyLoggedIn = false, Boolean SeeProjects = false)
            {
                this.Name = Name;
                this.OnlyLoggedIn = OnlyLoggedIn;
                this.SeeProjects = SeeProjects;
            }
        }

        private ContentPage _menuPage;
        /// <summary>
        /// Unwrapped root pages in insertion order, index-aligned with _pageNames.
        /// </summary>
        private List<Page> _pagesInner = new List<Page>();
        /// <summary>
        /// Title to wrapped container page; Dictionary.Add throws ArgumentException on a repeated
        /// title.
        /// </summary>
        private Dictionary<string, Page> _pages = new Dictionary<string, Page>();
        private Dictionary<string, Page> popups = new Dictionary<string, Page>();
        private List<PageDetails> _pageDetails = new List<PageDetails>();
        private ObservableCollection<string> _pageNames = new ObservableCollection<string>();
        private ListView _listView = new ListView();

        public Dictionary<string, Page> Pages
        {
            get
            {
                return _pages;
            }
        }

        protected ObservableCollection<string> PageNames
        {
            get
            {
                return _pageNames;
            }
        }

        public MasterDetailNavContainer() : this("DefaultNavigationServiceName")
        {

        }

        /// <summary>
        /// Registering here makes the service resolvable before Init, which repeats the
        /// registration under the same name.
        /// </summary>
        public MasterDetailNavContainer(string navigationServiceName)
        {
            NavigationServiceName = navigationServiceName;
            RegisterNavigation();
        }

        public void Init(string menuTitle, string menuIcon = null)
        {
            CreateMenuPage(menuTitle, menuIcon);
            RegisterNavigation();
        }

        protected virtual void RegisterNavigation()
        {
            FreshIOC.Container.Register<IFreshNavigationService>(this, NavigationServiceName);
        }

        public virtual void AddPage<T>(string title, object data = null) where T : FreshBasePageModel
        {
            // For example, AddPage<A>("Home") then AddPage<B>("Jobs") gives _pageNames
            // ["Home","Jobs"] and leaves Home's container as Detail, because only the first page
            // added sets Detail.
            var page = FreshPageModelResolver.ResolvePageModel<T>(data);
            // Points the model's core methods at this container, so its navigation calls reach
            // this service.
            page.GetModel().CurrentNavigationServiceName = NavigationServiceName;
            _pagesInner.Add(page);
            var containerPage = CreateContainerPage(page);
            // A repeated title throws here after the page is already in _pagesInner, so that list
            // and _pageNames no longer line up.
            _pages.Add(title, containerPage);
            _pageNames.Add(title);
            if (_pages.Count == 1)
            {
                Detail = containerPage;
            }
        }

        public virtual void AddPage<T>(PageDetails details, object data = null) where T : FreshBasePageModel
        {
            // Recorded before the inner AddPage, so the entry stays in the list even if that call
            // throws.
            _pageDetails.Add(details);
            AddPage<T>(details.Name, data);
        }

        internal Page CreateContainerPageSafe(Page page)
        {
            // Pages that already act as containers are returned unchanged, so they are not nested
            // inside another NavigationPage.
            if (page is NavigationPage || page is MasterDetailPage || page is TabbedPage)
                return page;
            return CreateContainerPage(page);
        }

        protected virtual Page CreateContainerPage(Page page)
        {
            var navPage = new NavigationPage(page) { BarBackgroundColor = Color.FromHex("2f3442") };
            // Hides the bar for the root page only; pages pushed later onto this stack show the
            // coloured bar.
            NavigationPage.SetHasNavigationBar(page, false);
            return navPage;
        }

        /// <summary>
        /// Renames the menu content page, not its "Menu" wrapper; throws NullReferenceException
        /// before Init.
        /// </summary>
        public void UpdateMenuTitle(string newTitle)
        {
            _menuPage.Title = newTitle;
        }

        /// <summary>
        /// Unknown titles are ignored here, whereas GetPage throws.
        /// </summary>
        public void NavigateToPage(string pageTitle)
        {
            if (_pages.ContainsKey(pageTitle))
            {
                // Set the Detail page
                Detail = _pages[pageTitle];
            }
        }

        public Page GetPage(string pageTitle)
        {
            if (_pages.ContainsKey(pageTitle))
            {
                return _pages[pageTitle];
            }
            else
            {
                throw new ArgumentException("Page " + pageTitle + " not found");
            }
        }

        protected virtual void CreateMenuPage(string menuPageTitle, string menuIcon = null)
        {
            // The menu model gets _pageDetails as init data; the cast throws InvalidCastException
            // if the resolved page is not a ContentPage.
            _menuPage = (ContentPage)FreshPageModelResolver.ResolvePageModel<Driven.PageModels.MenuModel>(_pageDetails);

            var navPage = new NavigationPage(_menuPage)
            {
                Title = "Menu",
                BarBackgroundColor = Color.FromHex("2f3442"),
                BarTextColor = Color.White
            };

            if (!string.IsNullOrEmpty(menuIcon))
            {
                navPage.Icon = menuIcon;
            }
            Master = navPage;
        }

        public Task PushPage(Page page, FreshBasePageModel model, bool modal = false, bool animate = true)
        {
            if (modal)
            {
                return Navigation.PushModalAsync(CreateContainerPageSafe(page));
            }
            else
            {
                // Pushes the page unwrapped onto the current Detail; if Detail is not a
                // NavigationPage, the `as` gives null and this throws.
                return (Detail as NavigationPage).PushAsync(page, animate);
            }

        }

        public Task PushPage(Page page, bool modal = false, bool animate = true)
        {
            if (modal)
            {
                return Navigation.PushModalAsync(CreateContainerPageSafe(page));
            }
            else
            {
                return (Detail as NavigationPage).PushAsync(page, animate);
            }

        }

        public Task PushPage(string pageTitle)
        {
            // Always modal; stored pages are already NavigationPages, so they are pushed as they
            // are, and an unknown title throws in GetPage.
            return Navigation.PushModalAsync(CreateContainerPageSafe(GetPage(pageTitle)));
        }

        public Task PopPage(bool modal = false, bool animate = true)
        {
            if (modal)
            {
                return Navigation.PopModalAsync(animate);
            }
            else
            {
                return (Detail as NavigationPage).PopAsync(animate);
            }
        }

        /// <summary>
        /// Affects only the current Detail's stack, not the other root pages.
        /// </summary>
        public Task PopToRoot(bool animate = true)
        {
            return (Detail as NavigationPage).PopToRootAsync(animate);
        }

        public Task PushPopup(PopupPage popup, bool animate = true)
        {
            // Opens through the plugin's global PopupNavigation, while the two close methods use
            // the plugin's extensions on this page's Navigation.
            return PopupNavigation.Instance.PushAsync(popup, animate);
        }

        public Task CloseAllPopups(bool animate = true)
        {
            return Navigation.PopAllPopupAsync(animate);
        }

        public Task ClosePopup(PopupPage page, bool animate = true)
        {
            return Navigation.RemovePopupPageAsync(page, animate);
        }

        #region internals
        public string NavigationServiceName { get; private set; }

        /// <summary>
        /// Calls FreshMvvm's NotifyAllChildrenPopped on the menu stack and on every root container.
        /// </summary>
        public void NotifyChildrenPageWasPopped()
        {
            if (Master is NavigationPage)
                ((NavigationPage)Master).NotifyAllChildrenPopped();
            foreach (var page in Pages.Values)
            {
                if (page is NavigationPage)
                    ((NavigationPage)page).NotifyAllChildrenPopped();
            }
        }

        public Task<FreshBasePageModel> SwitchSelectedRootPageModel<T>() where T : FreshBasePageModel
        {
            // Matches on the model type's full name and takes the first hit; with no match
            // FindIndex returns -1, so the indexing below throws ArgumentOutOfRangeException.
            var pageIndex = _pagesInner.FindIndex(
                o => o.GetModel().GetType().FullName == typeof(T).FullName);
            _listView.SelectedItem = _pageNames[pageIndex];
            NavigateToPage(_pageNames[pageIndex]);
            var page = _pagesInner[pageIndex];
            // Already completed, since the switch itself is synchronous.
            return Task.FromResult(page.GetModel());
        }

        /// <summary>
        /// Builds the popup by hand: resolves T from FreshIOC and maps its type to a view name. For
        /// example, Driven.PageModels.FooPageModel becomes Driven.Pages.FooPage, because every
        /// "Model" in the assembly-qualified name is removed. Type.GetType returns null for an
        /// unknown name, and Activator then throws. Init runs before CurrentPage is set, so Init
        /// cannot use it.
        /// </summary>
        public PopupPage ResolvePageModelForPopup<T>(object init = null) where T : FreshBasePageModel
        {
            PageModelMapper pageModelMapper = new PageModelMapper();
            FreshBasePageModel model = FreshIOC.Container.Resolve<T>();
            var typeName = pageModelMapper.GetPageTypeName(model.GetType());
            var page = (PopupPage)Activator.CreateInstance(Type.GetType(typeName));

            model.Init(init);
            model.CurrentPage = page;

            model.CoreMethods = new PageModelCoreMethods(page, model);

            page.BindingContext = model;

            return page;
        }

        public void OpenMenu()
        {
            // Slides the Master menu into view.
            this.IsPresented = true;
        }

        /// <summary>
        /// Does nothing if the menu's binding context is not a MenuModel, but throws
        /// NullReferenceException before Init.
        /// </summary>
        public void UpdateProfileData(ClientProfile profile, Boolean loggedIn, Boolean canSeeProjects)
        {
            (_menuPage.BindingContext as Driven.PageModels.MenuModel)?.UpdateProfileData(profile, loggedIn, canSeeProjects);
        }

        #endregion
    }
}
