/*
 * Code-behind for a Xamarin.Forms view whose layout comes from XAML compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Driven.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CallButton : ContentView
	{
		public CallButton()
		{
			// Without this call the XAML-defined content is never created.
			InitializeComponent();
		}
	}
}
