/*
 * Code-behind for a XAML-defined content view; its constructor only loads the compiled markup.
 */
using Driven.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Driven.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class TimeDate : ContentView
	{
		public TimeDate()
		{
			InitializeComponent();
		}
	}
}
