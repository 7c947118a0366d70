/*
 * Code-behind for a list cell whose layout is loaded from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Driven.Templates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PassengerNameTemplate : ViewCell
    {
        public PassengerNameTemplate()
        {
            InitializeComponent();
        }
    }
}
