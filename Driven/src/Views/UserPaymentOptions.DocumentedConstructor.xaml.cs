/*
 * Code-behind for a content view whose XAML layout is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Driven.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UserPaymentOptions : ContentView
    {
        public UserPaymentOptions()
        {
            // Builds the XAML-defined children, which stay unavailable until this runs.
            InitializeComponent();
        }
    }
}
