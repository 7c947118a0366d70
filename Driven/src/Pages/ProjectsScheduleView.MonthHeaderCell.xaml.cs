/*
 * Builds one month's group header for the schedule list. A GradientBoxView background is stretched
 * under a two-column grid, and the wider column holds a label showing the bound item's Date as a
 * month and year. Colours, font and size come from GetStaticResource, which checks the page's
 * resources before the application's.
 */
using Driven.Controls;
using Driven.Converters;
using Driven.Views;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Driven.Pages
{
    public partial class ProjectsScheduleView : ContentPage
    {
        /// <summary>
        /// Builds one month's group header as a fresh cell; returns object so it can serve as a
        /// DataTemplate factory, and each call must yield a new, unshared view tree.
        /// </summary>
        private object CreateMonthHeaderCell()
        {
            var background = new GradientBoxView();
            background.SetValue(GradientBoxView.StartColourProperty, new Color(0.9333333373069763, 0.9333333373069763, 0.9333333373069763, 1d));
            background.SetValue(GradientBoxView.EndColourProperty, new Color(1d, 1d, 1d, 1d));
            // Proportional bounds with the All flag make the background fill the whole
            // AbsoluteLayout at any cell size.
            AbsoluteLayout.SetLayoutBounds(background, new Rectangle(0d, 0d, 1d, 1d));
            AbsoluteLayout.SetLayoutFlags(background, AbsoluteLayoutFlags.All);

            var grid = new Grid();
            AbsoluteLayout.SetLayoutBounds(grid, new Rectangle(0d, 0d, 1d, 1d));
            AbsoluteLayout.SetLayoutFlags(grid, AbsoluteLayoutFlags.All);
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1d, GridUnitType.Star) });
            // The 22 and 78 star widths split the row 22% to 78%; column 0 stays empty, so the
            // label starts 22% of the way across.
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(22d, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(78d, GridUnitType.Star) });

            var monthLabel = new Label
            {
                TextColor = (Color)GetStaticResource("MainBackgroundColor"),
                FontFamily = (string)GetStaticResource("FontRegular"),
                FontSize = (double)GetStaticResource("FontSize22"),
                VerticalOptions = LayoutOptions.End,
                Margin = new Thickness(2d, 0d, 0d, 20d)
            };
            Grid.SetRow(monthLabel, 0);
            Grid.SetColumn(monthLabel, 1);
            // Resolves against the cell's binding context, so that context needs a Date property;
            // a DateTime renders as full month name and four-digit year.
            monthLabel.SetBinding(Label.TextProperty, new Binding("Date", stringFormat: "{0:MMMM yyyy}"));
            grid.Children.Add(monthLabel);

            var layout = new AbsoluteLayout();
            // Children draw in the order added, so the background must come before the grid to sit
            // behind it.
            layout.Children.Add(background);
            layout.Children.Add(grid);

            return new ViewCell
            {
                Height = 80d,
                View = layout
            };
        }

        private object GetStaticResource(string key)
        {
            // Page resources take precedence; a key absent from both dictionaries makes the
            // application indexer throw.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            return Application.Current.Resources[key];
        }
    }
}
