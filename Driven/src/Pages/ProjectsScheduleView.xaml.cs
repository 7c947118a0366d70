/*
 * Code-behind for the schedule page: once its XAML loads, it gives the ScheduleView list
 * code-built templates for group headers and items, and it reapplies status-bar padding each time
 * the page appears.
 */
using FreshMvvm;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Driven.PageModels;
using DashboardModels;
using Driven.Controls;
using static Xamarin.Essentials.Permissions;
using Xamarin.Essentials;

namespace Driven.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProjectsScheduleView : ContentPage
    {

        public ProjectsScheduleView()
        {
            // Must run before the template assignments below, because ScheduleView is only set
            // once the XAML loads.
            InitializeComponent();
            // The month headers and rows are built in code (ProjectsScheduleView.MonthHeaderCell/.ScheduleItemCell).
            ScheduleView.GroupHeaderTemplate = new DataTemplate(CreateMonthHeaderCell);
            // A DataTemplate built from a factory method calls that method to create each cell.
            ScheduleView.ItemTemplate = new DataTemplate(CreateScheduleItemCell);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // This runs on every appearance, not once in the constructor.
            this.SetPaddingAllowForStatusBar();
        }
    }
}
