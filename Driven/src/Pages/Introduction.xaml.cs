/*
 * Code-behind for a content page whose layout is defined in compiled XAML markup.
 */
using FreshMvvm;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Driven.Pages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class Introduction : ContentPage
	{
		/// <summary>
		/// Constructor
		/// </summary>
	    public Introduction ()
		{
			// Builds the XAML-declared controls; named elements are null until this call runs.
			InitializeComponent ();
		}
    }
}
