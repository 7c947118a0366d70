/*
 * Xamarin.Forms page whose content is defined in its XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Driven.Pages
{
	public partial class ConfirmationPage : ContentPage
	{
		public ConfirmationPage ()
		{
			// Loads the XAML-declared controls; run this before touching them.
			InitializeComponent ();
		}
	}
}
