/*
 * Builds, in code, the list cell for one entry of the projects schedule: a three-column grid with
 * a day marker, a status dot and the project details, plus a thin separator row underneath. Every
 * visible part is bound to properties of the cell's binding context, so the item alone decides
 * which pieces show: today or another day, placeholder or real entry, first day or a later day,
 * last item or not. Tapping the cell runs ViewProjectCommand from the page element named
 * "ScheduleView" and passes the item itself. Fonts, sizes and one style are set as dynamic
 * resources, so they follow resource changes at run time.
 */
namespace Driven.Pages
{
    using Driven.Controls;
    using Driven.Converters;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    public partial class ProjectsScheduleView : ContentPage
    {
        /// <summary>
        /// Each call returns a new cell whose bindings are relative to whatever item becomes its
        /// BindingContext. The only lookup outside the cell is the ScheduleView element.
        /// </summary>
        private ViewCell CreateScheduleItemCell()
        {
            var grid = new Grid
            {
                Margin = new Thickness(0, 0, 0, 10)
            };

            // The command binding needs an explicit source because the cell's own context is the
            // schedule item, not the page's view model. FindByName runs once, when the cell is
            // built, so ScheduleView must already be registered by then.
            var tapGesture = new TapGestureRecognizer();
            tapGesture.SetBinding(TapGestureRecognizer.CommandProperty,
                new Binding("BindingContext.ViewProjectCommand", source: this.FindByName<Element>("ScheduleView")));
            // The "." path passes the whole bound item as the command parameter.
            tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            grid.GestureRecognizers.Add(tapGesture);

            // Row 0 takes the remaining height. Row 1 is a fixed single unit, used only by the
            // separator.
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Absolute) });
            // The star weights 13, 9 and 78 add up to 100, so the columns get 13%, 9% and 78% of
            // the width. For a 400-unit width that is 52, 36 and 312.
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(13, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(9, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(78, GridUnitType.Star) });

            // Day of week column
            var dayColumn = new StackLayout
            {
                HorizontalOptions = LayoutOptions.Center,
                Padding = new Thickness(0, 20, 0, 0)
            };
            Grid.SetRow(dayColumn, 0);
            Grid.SetColumn(dayColumn, 0);
            // When IsDayOfWeekVisible is false the whole day column hides, including both stacks
            // inside it.
            dayColumn.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsDayOfWeekVisible"));

            var todayStack = new StackLayout
            {
                Padding = new Thickness(0),
                Margin = new Thickness(0),
                Spacing = 0,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };
            // todayStack binds to IsToday and otherDayStack to its negation. For any value exactly
            // one of the two is visible, so only one day marker shows.
            todayStack.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsToday"));

            var todayDayNameLabel = new Label
            {
                TextColor = Color.FromHex("#F44336"),
                HorizontalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };
            // The "{0:ddd}" format is passed as the converter parameter rather than as the
            // binding's StringFormat, so the converter does the formatting. "ddd" is the
            // abbreviated day name in the current culture.
            todayDayNameLabel.SetBinding(Label.TextProperty,
                new Binding("Date", converter: new StringFormatToUpperConverter(), converterParameter: "{0:ddd}"));
            todayDayNameLabel.SetDynamicResource(Label.FontFamilyProperty, "FontBold");
            todayDayNameLabel.SetDynamicResource(Label.FontSizeProperty, "FontSize17");
            todayStack.Children.Add(todayDayNameLabel);

            var todayDayNumberLabel = new Label
            {
                TextColor = Color.FromHex("#E84C1B"),
                HorizontalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };
            // "{0:dd}" gives the day of the month as two digits, so the 5th shows as "05".
            todayDayNumberLabel.SetBinding(Label.TextProperty, new Binding("Date", stringFormat: "{0:dd}"));
            todayDayNumberLabel.SetDynamicResource(Label.FontFamilyProperty, "FontBold");
            todayDayNumberLabel.SetDynamicResource(Label.FontSizeProperty, "FontSize17");
            todayStack.Children.Add(todayDayNumberLabel);

            dayColumn.Children.Add(todayStack);

            var otherDayStack = new StackLayout
            {
                Padding = new Thickness(0),
                Margin = new Thickness(0),
                Spacing = 0
            };
            // Same day labels as the today stack, but with no red colours, so days other than
            // today use the default text colour.
            otherDayStack.SetBinding(VisualElement.IsVisibleProperty,
                new Binding("IsToday", converter: new NegateBooleanConverter()));

            var dayNameLabel = new Label
            {
                HorizontalTextAlignment = TextAlignment.Center
            };
            dayNameLabel.SetBinding(Label.TextProperty,
                new Binding("Date", converter: new StringFormatToUpperConverter(), converterParameter: "{0:ddd}"));
            dayNameLabel.SetDynamicResource(Label.FontFamilyProperty, "FontBold");
            dayNameLabel.SetDynamicResource(Label.FontSizeProperty, "FontSize17");
            otherDayStack.Children.Add(dayNameLabel);

            var dayNumberLabel = new Label
            {
                HorizontalTextAlignment = TextAlignment.Center
            };
            dayNumberLabel.SetBinding(Label.TextProperty, new Binding("Date", stringFormat: "{0:dd}"));
            dayNumberLabel.SetDynamicResource(Label.FontFamilyProperty, "FontBold");
            dayNumberLabel.SetDynamicResource(Label.FontSizeProperty, "FontSize17");
            otherDayStack.Children.Add(dayNumberLabel);

            dayColumn.Children.Add(otherDayStack);
            grid.Children.Add(dayColumn);

            // Status column
            var statusLayout = new AbsoluteLayout
            {
                VerticalOptions = LayoutOptions.Start,
                Padding = new Thickness(0, 10, 0, 0)
            };
            // The status column and the details column both hide when IsPlaceholderForToday is
            // true. A placeholder row then shows only the day marker and the separator.
            statusLayout.SetBinding(VisualElement.IsVisibleProperty,
                new Binding("IsPlaceholderForToday", converter: new NegateBooleanConverter()));
            Grid.SetRow(statusLayout, 0);
            Grid.SetColumn(statusLayout, 1);

            var statusCircle = new CircleView();
            statusCircle.SetBinding(VisualElement.BackgroundColorProperty,
                new Binding("Status", converter: new ProjectStatusToColourConverter()));
            // Proportional bounds (0, 0, 1, 1) with all flags make the circle fill its
            // AbsoluteLayout.
            AbsoluteLayout.SetLayoutBounds(statusCircle, new Rectangle(0, 0, 1, 1));
            AbsoluteLayout.SetLayoutFlags(statusCircle, AbsoluteLayoutFlags.All);
            statusLayout.Children.Add(statusCircle);

            grid.Children.Add(statusLayout);

            // Project details column
            var detailsStack = new StackLayout
            {
                Margin = new Thickness(0, 0, 0, 10),
                Spacing = 0
            };
            detailsStack.SetBinding(VisualElement.IsVisibleProperty,
                new Binding("IsPlaceholderForToday", converter: new NegateBooleanConverter()));
            Grid.SetRow(detailsStack, 0);
            Grid.SetColumn(detailsStack, 2);

            var titleLayout = new AbsoluteLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(0)
            };

            var projectNameLabel = new Label
            {
                VerticalTextAlignment = TextAlignment.Center,
                Margin = new Thickness(0)
            };
            // With all flags this reads as proportional: x at 0, y at 0.1, 70% of the width and
            // full height. The 70% width leaves the right side free for the booker badge.
            AbsoluteLayout.SetLayoutBounds(projectNameLabel, new Rectangle(0, 0.1, 0.7, 1));
            AbsoluteLayout.SetLayoutFlags(projectNameLabel, AbsoluteLayoutFlags.All);
            Grid.SetColumn(projectNameLabel, 0);
            Grid.SetRow(projectNameLabel, 0);
            // The name text and the booker circle below both bind to Colour, so the badge matches
            // the project's colour.
            projectNameLabel.SetBinding(Label.TextColorProperty, new Binding("Colour"));
            projectNameLabel.SetBinding(Label.TextProperty, new Binding("ProjectName"));
            projectNameLabel.SetDynamicResource(Label.FontFamilyProperty, "FontBold");
            projectNameLabel.SetDynamicResource(Label.FontSizeProperty, "FontSize17");
            titleLayout.Children.Add(projectNameLabel);

            var bookerLayout = new AbsoluteLayout
            {
                Margin = new Thickness(0)
            };
            bookerLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsAnotherBroker"));
            // PositionProportional makes 0.85 a proportional X while 58 by 58 stays an absolute
            // size. The X offset is 0.85 × (parent width − 58), so a 312-unit parent puts the
            // badge at about 216.
            AbsoluteLayout.SetLayoutBounds(bookerLayout, new Rectangle(0.85, 0, 58, 58));
            AbsoluteLayout.SetLayoutFlags(bookerLayout, AbsoluteLayoutFlags.PositionProportional);

            var bookerCircle = new CircleView();
            bookerCircle.SetBinding(VisualElement.BackgroundColorProperty, new Binding("Colour"));
            AbsoluteLayout.SetLayoutBounds(bookerCircle, new Rectangle(0, 0, 1, 1));
            AbsoluteLayout.SetLayoutFlags(bookerCircle, AbsoluteLayoutFlags.All);
            bookerLayout.Children.Add(bookerCircle);

            var bookerInitialsLabel = new Label
            {
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                TextColor = Color.White
            };
            bookerInitialsLabel.SetBinding(Label.TextProperty, new Binding("BookerInitials"));
            bookerInitialsLabel.SetDynamicResource(Label.FontFamilyProperty, "FontBold");
            bookerInitialsLabel.SetDynamicResource(Label.FontSizeProperty, "FontSize14");
            // A half-size box centred at (0.5, 0.5) leaves a quarter margin on each side. In the
            // 58-unit badge the label is 29 by 29, starting at 14.5.
            AbsoluteLayout.SetLayoutBounds(bookerInitialsLabel, new Rectangle(0.5, 0.5, 0.5, 0.5));
            AbsoluteLayout.SetLayoutFlags(bookerInitialsLabel, AbsoluteLayoutFlags.All);
            bookerLayout.Children.Add(bookerInitialsLabel);

            titleLayout.Children.Add(bookerLayout);
            detailsStack.Children.Add(titleLayout);

            // The negative top margin pulls the locations line up under the title layout.
            var locationsLabel = new Label
            {
                Margin = new Thickness(0, -11, 0, 3)
            };
            // Visibility comes from DayNumber compared with 1 through IsEqualConverter. The date
            // range label repeats the same binding, so the two lines show or hide together.
            locationsLabel.SetBinding(VisualElement.IsVisibleProperty,
                new Binding("DayNumber", converter: new IsEqualConverter(), converterParameter: 1));
            locationsLabel.SetBinding(Label.TextProperty, new Binding("LocationsString"));
            locationsLabel.SetDynamicResource(Label.FontFamilyProperty, "FontBold");
            locationsLabel.SetDynamicResource(Label.FontSizeProperty, "FontSize17");
            detailsStack.Children.Add(locationsLabel);

            var dateRangeLabel = new Label();
            dateRangeLabel.SetBinding(VisualElement.IsVisibleProperty,
                new Binding("DayNumber", converter: new IsEqualConverter(), converterParameter: 1));
            dateRangeLabel.SetBinding(Label.TextProperty, new Binding("DateRangeString"));
            // The style is looked up by key as a dynamic resource instead of setting font
            // properties directly as the other labels do.
            dateRangeLabel.SetDynamicResource(VisualElement.StyleProperty, "SubTitleText");
            detailsStack.Children.Add(dateRangeLabel);

            grid.Children.Add(detailsStack);

            // Separator
            var separator = new BoxView
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Margin = new Thickness(0, 0, 3, 0),
                BackgroundColor = Color.FromHex("#EEEEEE")
            };
            // The separator sits in row 1 of column 2 only, so the line runs under the details and
            // not under the day or status columns. It is hidden for the item whose IsLast is true.
            Grid.SetRow(separator, 1);
            Grid.SetColumn(separator, 2);
            separator.SetBinding(VisualElement.IsVisibleProperty,
                new Binding("IsLast", converter: new NegateBooleanConverter()));
            grid.Children.Add(separator);

            // The grid inherits the cell's BindingContext, which every relative binding above
            // reads from.
            return new ViewCell { View = grid };
        }
    }
}
