/*
 * Gives the AddressPage popup page a constructor that takes no arguments.
 */
using Xamarin.Forms;
using Rg.Plugins.Popup.Services;
using Driven.Pages.Maps;
using Driven.ViewModels;
using Xamarin.Forms.Xaml;
using FreshMvvm;
using Driven.ViewModels.CODPorts;
using Driven.Client;

namespace Driven.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddressPage : Rg.Plugins.Popup.Pages.PopupPage
    {
        /// <summary>
        /// Creates the page without running any setup steps of its own.
        /// </summary>
        public AddressPage()
        {
        }
    }
}
