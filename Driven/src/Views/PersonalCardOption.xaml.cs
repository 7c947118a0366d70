/*
 * Code-behind for a content view whose XAML is compiled at build time; it only loads that markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Driven.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PersonalCardOption : ContentView
    {
        #region initialization
        public PersonalCardOption()
        {
            // Builds the elements declared in the XAML; named elements stay unset until this runs.
            InitializeComponent();
        }
        #endregion
    }
}
