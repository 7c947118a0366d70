/*
 * Code-behind for a content view whose XAML is compiled at build time.
 */
using Xamarin.Forms.Xaml;

namespace Driven.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class UserPaymentOptions : Xamarin.Forms.ContentView
	{
		public UserPaymentOptions ()
		{
			// Builds the XAML-defined children before the view is used.
			InitializeComponent ();
		}
	}
}
