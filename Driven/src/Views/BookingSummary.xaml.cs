/*
 * Content view code-behind whose XAML layout is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Driven.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BookingSummary : ContentView
    {
        public BookingSummary()
        {
            // Creates the elements declared in the XAML for this view.
            InitializeComponent();
        }

    }
}
