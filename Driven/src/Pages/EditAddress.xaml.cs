/*
 * Popup page that, each time it appears, notifies the model in its binding context and then hands
 * that model a reference to this page.
 */
using Driven.Views;
using Driven.PageModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Rg.Plugins.Popup.Pages;

namespace Driven.Pages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class EditAddress : PopupPage
	{
		public EditAddress()
		{
			InitializeComponent ();
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();

			// The binding context must already be set to an EditAddressModel before the page
			// appears, or the cast or the next call throws.
			var model = (EditAddressModel)BindingContext;
			model.IsAppearing();
			model.SetPage(this);
		}
	}
}
