/*
 * Code-behind for a compiled XAML content view whose layout comes entirely from its markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Driven.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SearchResult : ContentView
    {
        public SearchResult()
        {
            InitializeComponent();
        }
    }
}
