/*
 * Backs the contact screen: the back command pops the page, and the two office commands hand a
 * fixed tel: or mailto: URI to Device.OpenUri, which passes it to the device's handler for that
 * scheme.
 */
using FreshMvvm;
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace Driven.PageModels
{
    public class ContactPageModel : FreshBasePageModel
    {
        public ICommand BackButtonCommand { get; protected set; }

        public ICommand CallUKOfficeNumberCommand { get; protected set; }
        public ICommand EmailUKOfficeCommand { get; protected set; }

        public ContactPageModel()
        {
            BackButtonCommand = new Command(async () =>
            {
                await App.MainNavigationContainer.PopPage(true, true);
            });

            CallUKOfficeNumberCommand = new Command(() =>
            {
                Device.OpenUri(new Uri("tel:+15550100000"));
            });
            EmailUKOfficeCommand = new Command(() =>
            {
                Device.OpenUri(new Uri("mailto:office@company.example"));
            });
        }
    }
}
