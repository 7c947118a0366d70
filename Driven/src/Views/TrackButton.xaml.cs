/*
 * Code-behind for a XAML content view whose constructor just builds its compiled markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Driven.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class TrackButton : ContentView
	{
		public TrackButton()
		{
			InitializeComponent();
		}
	}
}
