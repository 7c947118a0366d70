using System;
using Xamarin.Forms;

namespace Driven.Controls
{
    /// <summary>
    /// Invisible date and time pickers opened from code: Start() opens the date dialog, then the
    /// time dialog, and the pair is written back to the two-way bindable DateTime.
    /// </summary>
    public class DateTimePicker : ContentView
    {
        public static readonly BindableProperty DateTimeProperty = BindableProperty.Create(
            nameof(DateTime), typeof(DateTime), typeof(DateTimePicker), default(DateTime), BindingMode.TwoWay);

        private readonly DatePicker datePicker = new DatePicker { Opacity = 0, HeightRequest = 1 };
        private readonly TimePicker timePicker = new TimePicker { Opacity = 0, HeightRequest = 1 };

        public DateTime DateTime
        {
            get { return (DateTime)GetValue(DateTimeProperty); }
            set { SetValue(DateTimeProperty, value); }
        }

        public DateTimePicker()
        {
            HeightRequest = 1;
            Content = new StackLayout { Spacing = 0, Children = { datePicker, timePicker } };
            datePicker.Unfocused += (sender, e) => timePicker.Focus();
            timePicker.Unfocused += (sender, e) => DateTime = datePicker.Date + timePicker.Time;
        }

        public void Start()
        {
            var start = DateTime < DateTime.Now ? DateTime.Now : DateTime;
            datePicker.MinimumDate = DateTime.Today;
            datePicker.Date = start.Date;
            timePicker.Time = new TimeSpan(start.Hour, start.Minute, 0);
            datePicker.Focus();
        }
    }
}
