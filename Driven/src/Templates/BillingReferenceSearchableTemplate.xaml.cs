/*
 * Code-behind for a list cell whose layout comes from compiled XAML, which the constructor loads.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Driven.Templates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BillingReferenceSearchableTemplate : ViewCell
    {
        public BillingReferenceSearchableTemplate()
        {
            InitializeComponent();
        }
    }
}
