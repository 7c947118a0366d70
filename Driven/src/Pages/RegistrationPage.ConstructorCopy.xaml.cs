/*
 * Popup page whose constructor only builds the layout declared in its compiled XAML.
 */
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Driven.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RegistrationPage : PopupPage
    {
        public RegistrationPage()
        {
            // Named XAML controls are unset until this returns.
            InitializeComponent();
        }
    }
}
