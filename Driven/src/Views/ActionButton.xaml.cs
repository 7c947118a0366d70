/*
 * Content view whose layout is loaded from XAML compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Driven.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ActionButton : ContentView
    {
        public ActionButton()
        {
            // Creates the children declared in XAML for this view.
            InitializeComponent();
        }
    }
}
