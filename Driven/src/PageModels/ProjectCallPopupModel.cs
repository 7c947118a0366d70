/*
 * Popup page model offering calls for a ProjectBooking that arrives as init data. The driver,
 * passenger and office commands each open the system dialer with a tel: URI, and the back command
 * closes the popups.
 */
using FreshMvvm;
using System.Windows.Input;
using Xamarin.Forms;
using System;
using Driven.Models;

namespace Driven.PageModels
{
    public class ProjectCallPopupModel : FreshBasePageModel
    {
        DashboardModels.ProjectBooking projectBooking;
        public DashboardModels.ProjectBooking ProjectBooking
        {
            get => projectBooking;
            set
            {
                projectBooking = value;
                RaisePropertyChanged(nameof(ProjectBooking));
            }
        }

        public ICommand CallDriverCommand { get; protected set; }
        public ICommand CallPassengerCommand { get; protected set; }

        public ICommand CallOfficeCommand { get; protected set; }

        public ICommand BackButtonCommand { get; protected set; }

        public ProjectCallPopupModel()
        {
            // A missing driver or an empty number makes this command do nothing.
            CallDriverCommand = new Command(() =>
            {
                var phone = ProjectBooking.Driver?.PhoneNumber;
                if (!string.IsNullOrEmpty(phone))
                {
                    OpenPhoneDialer(phone);
                }
            });

            CallPassengerCommand = new Command(() =>
            {
                var phone = ProjectBooking.PassengerMobile;
                if (!string.IsNullOrEmpty(phone))
                {
                    OpenPhoneDialer(phone);
                }
            });
            CallOfficeCommand = new Command(() =>
            {
                // The office number is fixed, so this command dials without any check.
                OpenPhoneDialer("+441632960000");
            });
            BackButtonCommand = new Command(async () =>
            {
                // This closes every open popup, not only this one.
                await App.MainNavigationContainer.CloseAllPopups(true);
            });
        }

        private void OpenPhoneDialer(string phoneNumber)
        {
            // The number is appended to the tel: scheme as is, and the platform opens its dialer
            // for it.
            Device.OpenUri(new Uri("tel:" + phoneNumber));
        }
		
        public override void Init(object initData)
        {

            // The `as` cast yields null when the init data is not a ProjectBooking.
            ProjectBooking = initData as DashboardModels.ProjectBooking;
            base.Init(initData);
        }
    }
}
