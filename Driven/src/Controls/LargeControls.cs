using System;
using Xamarin.Forms;

namespace Driven.Controls
{
    /// <summary>
    /// Entry drawn larger by the platform renderer; billing reference entries also get a rounded
    /// background there.
    /// </summary>
    public class LargeEntry : Entry
    {
    }

    public class LargeEntryNoBorder : Entry
    {
    }

    public class LargeLabel : Label
    {
    }

    public class LargePicker : Picker
    {
    }

    public class CustomDatePicker : DatePicker
    {
    }

    /// <summary>
    /// DatePicker whose SelectedDate follows Date both ways, so a page model can hand in a start
    /// date and read back the picked one through a second binding.
    /// </summary>
    public class LargeDatePicker : DatePicker
    {
        public static readonly BindableProperty SelectedDateProperty = BindableProperty.Create(
            nameof(SelectedDate), typeof(DateTime), typeof(LargeDatePicker), DateTime.Today, BindingMode.TwoWay,
            propertyChanged: (bindable, oldValue, newValue) => ((LargeDatePicker)bindable).Date = (DateTime)newValue);

        public DateTime SelectedDate
        {
            get => (DateTime)GetValue(SelectedDateProperty);
            set => SetValue(SelectedDateProperty, value);
        }

        public LargeDatePicker()
        {
            DateSelected += (sender, e) => SelectedDate = e.NewDate;
        }
    }
}
