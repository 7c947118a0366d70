/*
 * Code-behind for a Xamarin.Forms view whose layout is defined in its compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Driven.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class PaymentAccountOption : ContentView
	{
		public PaymentAccountOption ()
		{
			// Builds the elements declared in the XAML, so it must run before they are used.
			InitializeComponent ();
		}
	}
}
