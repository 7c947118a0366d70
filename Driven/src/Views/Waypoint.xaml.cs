/*
 * Code-behind for a view loaded from compiled XAML, exposing a sequence number and waypoint data
 * as plain properties.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Driven.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Waypoint : ContentView
    {
        public int SequenceNumber { get; set; }

        public ViewModels.WaypointViewModel Data { get; set; }

        public Waypoint()
        {
            InitializeComponent();
        }
    }
}
