/*
 * Code-behind for a XAML-defined content view; its only logic is building the compiled markup when
 * constructed.
 */
using Driven.Controls;
using Driven.Converters;
using Driven.Models;
using Xamarin.Forms;
using Xamarin.Forms.GoogleMaps;
using Xamarin.Forms.Xaml;

namespace Driven.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class PassengerPaymentOptions : ContentView
	{
		public PassengerPaymentOptions()
		{
			// Creates the elements declared in the view's XAML, so they exist only after this
			// call.
			InitializeComponent();
		}
	}
}
