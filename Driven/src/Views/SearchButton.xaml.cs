/*
 * Code-behind for a compiled XAML content view; the markup defines everything it shows.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Driven.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SearchButton : ContentView
    {
        public SearchButton()
        {
            InitializeComponent();
        }
    }
}
