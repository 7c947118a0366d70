/*
 * Gives the AddressPage popup a parameterless constructor that builds its layout from the page's
 * compiled XAML.
 */
using Driven.Models;
using Driven.Views;
using FreshMvvm;
using Rg.Plugins.Popup.Pages;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Driven.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddressPage : PopupPage
    {
        #region Constructors

        public AddressPage()
        {
            // Must run first, since controls named in the XAML stay null until it does.
            InitializeComponent();
        }
        #endregion
    }
}
