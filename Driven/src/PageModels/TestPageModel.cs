/*
 * Exposes a command that opens the billing-references popup for a new, empty booking, and seeds a
 * two-entry waypoint list whose first entry uses the current location and second an address. A
 * helper builds a page for a page model outside normal navigation by following the steps FreshMvvm
 * uses to resolve a page.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Driven.Models;
using Driven.Pages;
using Driven.Service;
using Driven.ViewModels;
using DashboardModels;
using FreshMvvm;
using Plugin.Connectivity;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using Rg.Plugins.Popup.Pages;

namespace Driven.PageModels
{
    public class TestPageModel : FreshBasePageModel
    {
        private ObservableCollection<WaypointViewModel> waypoints;

        public TestPageModel()
        {
            TestPopup1Command = new Command(() =>
            {
                Device.BeginInvokeOnMainThread(async () => 
                { 
                    BillingRefsInit initData = new BillingRefsInit { Booking = new BookingSave() };
                    // The navigation container's resolver builds the popup. The same init data is
                    // then handed over again through SetInitData before the push, so the model
                    // holds it when the popup appears.
                    PopupPage popup = (PopupPage) App.MainNavigationContainer.ResolvePageModelForPopup<BillingReferencesModel>(initData);
                    
                    ((BillingReferencesModel)popup.BindingContext).SetInitData(initData);
                    await App.MainNavigationContainer.PushPopup(popup, App.UsePopupAnimations);
                });
            });

            Waypoints = new ObservableCollection<WaypointViewModel>();
            // These adds go through the backing field, which the Waypoints setter has just
            // assigned; without the previous line the field would still be null.
            waypoints.Add(new WaypointViewModel { SequenceNumber = 1, Mode = WaypointMode.CurrentLocation});
            waypoints.Add(new WaypointViewModel { SequenceNumber = 2, Mode = WaypointMode.Address});
        }

        public ICommand TestPopup1Command { get; protected set; }


        public ObservableCollection<WaypointViewModel> Waypoints 
        {
            get => waypoints;
            set
            {
                waypoints = value;
                RaisePropertyChanged();
            }
        }
        #region FreshMvvm mod
        /// <summary>
        /// Resolves the model from the FreshIOC container and asks PageModelMapper for the page
        /// type name matching the model's type. It then creates that page by reflection with its
        /// parameterless constructor. Init runs before CurrentPage and CoreMethods are set, and the
        /// model becomes the page's BindingContext last.
        /// </summary>
        public Xamarin.Forms.Page ResolvePageModelForPopup<T>(object init = null) where T : FreshBasePageModel
        {
            PageModelMapper pageModelMapper = new PageModelMapper();
            FreshBasePageModel model = FreshIOC.Container.Resolve<T>();
            Xamarin.Forms.Page page = (Xamarin.Forms.Page)Activator.CreateInstance(Type.GetType(pageModelMapper.GetPageTypeName(model.GetType())));
            model.Init(init);
            model.CurrentPage = page;
            model.CoreMethods = new PageModelCoreMethods(page, model);
            page.BindingContext = model;
            return page;
        }
        #endregion
    }
}
