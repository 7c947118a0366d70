/*
 * Exposes one bindable command for the nearby list. The constructor searches the logical tree
 * under the element named Nearby for a Controls.ListView and binds that list's ItemTappedCommand
 * to this view's command, so callers only set RecentLocationSelectedCommand.
 */
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Driven.Views
{
    /// <summary>
    /// First tab of the address carousel: the nearby places list, whose rows run
    /// RecentLocationSelectedCommand with the tapped search result.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RecentLocationsView : ContentView
    {
        public static readonly BindableProperty RecentLocationSelectedCommandProperty =
            BindableProperty.Create(nameof(RecentLocationSelectedCommand), typeof(ICommand), typeof(RecentLocationsView));

        public ICommand RecentLocationSelectedCommand
        {
            get => (ICommand)GetValue(RecentLocationSelectedCommandProperty);
            set => SetValue(RecentLocationSelectedCommandProperty, value);
        }

        public RecentLocationsView()
        {
            InitializeComponent();
            // Because the binding's source is this view, a command assigned later still reaches
            // the list. If no list is found, nothing is bound.
            FindList(Nearby)?.SetBinding(Controls.ListView.ItemTappedCommandProperty, new Binding(nameof(RecentLocationSelectedCommand), source: this));
        }

        private static Controls.ListView FindList(Element element)
        {
            // Depth-first search: it returns the element itself when it is a list, otherwise the
            // first hit among its logical children. Select is lazy, so the search stops at the
            // first match.
            return element as Controls.ListView
                ?? ((IElementController)element).LogicalChildren.Select(FindList).FirstOrDefault(l => l != null);
        }
    }
}
