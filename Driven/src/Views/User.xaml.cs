/*
 * Code-behind for a Xamarin.Forms view whose content is built from its compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Driven.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class User : ContentView
    {
        public User()
        {
            // Creates the XAML-declared elements, so it must run before any are accessed.
            InitializeComponent();
        }
    }

}
