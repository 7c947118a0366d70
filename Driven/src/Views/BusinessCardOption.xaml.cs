/*
 * Code-behind for a reusable Xamarin.Forms view whose layout comes from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Driven.Views
{
  [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BusinessCardOption : ContentView
  {
    public BusinessCardOption()
    {
      // Builds the XAML-defined content; named elements are null until this runs.
      InitializeComponent();
    }
  }
}
