/*
 * Code-behind for a popup page whose layout is defined in XAML and compiled at build time.
 */
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms.Xaml;
using Driven.Controls;
namespace Driven.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddressPage : PopupPage
	{
        public AddressPage ()
		{
			// Builds the XAML-declared controls, so this must run before any of them are used.
			InitializeComponent ();
		}
	}
}
