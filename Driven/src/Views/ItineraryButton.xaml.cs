/*
 * Code-behind for a Xamarin.Forms view whose layout is defined in compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Driven.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ItineraryButton : ContentView
	{
		public ItineraryButton()
		{
			// Builds the child elements declared in the paired XAML.
			InitializeComponent();
		}
	}
}
