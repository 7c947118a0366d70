/*
 * Code-behind for a ContentView whose whole layout is defined in its XAML, compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using FreshMvvm;
using Driven.Controls;

using DashboardModels;

using Driven.ViewModels;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using Driven.Models;

namespace Driven.Views {
	[XamlCompilation(XamlCompilationOptions.Compile)]	
	public partial class AddressBook : ContentView {
		public AddressBook() {
			// Loads the XAML content; named elements exist only after this call.
			InitializeComponent();
		}
	}
}
