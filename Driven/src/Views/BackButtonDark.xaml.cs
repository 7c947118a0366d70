/*
 * Code-behind for the BackButtonDark ContentView, whose content comes from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using FreshMvvm;
using Driven.Controls;

using DashboardModels;
using Plugin.CrossPlatformTintedImage.Abstractions;

namespace Driven.Views {
	[XamlCompilation(XamlCompilationOptions.Compile)]	
	public partial class BackButtonDark : ContentView {
		public BackButtonDark() {
			// Builds the view from its XAML.
			InitializeComponent();
		}
	}
}
