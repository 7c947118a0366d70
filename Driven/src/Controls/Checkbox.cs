/*
 * A tappable row of text and a tinted check-box icon that toggles a boolean. The tap recognizer is
 * on the whole stack, so a tap on either the label or the icon flips IsChecked. The two-way
 * binding then pushes the new value back to the source. The icon follows IsChecked after taps and
 * also when the value is set from code or a binding, through the property-changed callback.
 */
using System;

using Driven.Service;

using Xamarin.Forms;

using Plugin.CrossPlatformTintedImage.Abstractions;

namespace Driven.Controls
{
    public class Checkbox : StackLayout
    {
        private readonly Label label = new Label();

        private readonly TintedImage tintedImage = new TintedImage();

        private readonly TapGestureRecognizer tapGesture = new TapGestureRecognizer();

        /// <summary>
        /// Property-changed callbacks fire only when the value actually changes, so the initial
        /// false never triggers IsChecked_PropertyChanged.
        /// </summary>
        public static readonly BindableProperty IsCheckedProperty = BindableProperty.Create(
            propertyName: "IsChecked",
            returnType: typeof(bool),
            declaringType: typeof(Checkbox),
            defaultBindingMode: BindingMode.TwoWay,
            defaultValue: false,
            propertyChanged: IsChecked_PropertyChanged);

        public bool IsChecked
        {
            get => (bool)GetValue(IsCheckedProperty);
            set => SetValue(IsCheckedProperty, value);
        }

        public static readonly BindableProperty LabelTextProperty = BindableProperty.Create(
            propertyName: "LabelText",
            returnType: typeof(string),
            declaringType: typeof(Checkbox),
            defaultValue: null,
            defaultBindingMode: BindingMode.Default,
            propertyChanged: LabelText_PropertyChanged);

        public string LabelText
        {
            get => (string)GetValue(LabelTextProperty);
            set => SetValue(LabelTextProperty, value);
        }

        public Checkbox()
        {
            Orientation = StackOrientation.Horizontal;

            // LabelText still holds its default null here; text set later arrives through
            // LabelText_PropertyChanged.
            label.Text = LabelText;
            label.HorizontalOptions = LayoutOptions.StartAndExpand;
            // With StartAndExpand the label fills the space to the left of the icon, and End
            // alignment pushes its text up against the icon.
            label.HorizontalTextAlignment = TextAlignment.End;

            Children.Add(label);

            tintedImage.HorizontalOptions = LayoutOptions.End;
            // Needed because the default false raises no change event, so without this call the
            // icon would start with no source.
            SetImageSource();
            
            Children.Add(tintedImage);

            tapGesture.Tapped += TapGesture_Tapped;

            GestureRecognizers.Add(tapGesture);
        }

        private void TapGesture_Tapped(object sender, EventArgs e)
        {
            IsChecked = !IsChecked;
            // Assigning IsChecked has already updated the icon through the callback; this sets the
            // same image name again.
            SetImageSource();
        }

        private static void LabelText_PropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var checkbox = (Checkbox)bindable;
            checkbox.label.Text = (string)newValue;

        }

        // NOTE: this will react to the property being changed outside this component
        // It is here if you choose to switch IsChecked manually in the code and not rely on taps
        private static void IsChecked_PropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var checkbox = (Checkbox)bindable;

            // Reads the property rather than newValue; both hold the same value once the callback
            // runs.
            if (checkbox.IsChecked)
            {
                checkbox.tintedImage.Source = "ic_check_box_black_24";
            }
            else
            {
                checkbox.tintedImage.Source = "ic_check_box_outline_blank_black_24";
            }
        }

        /// <summary>
        /// Maps true to the filled box icon and false to the outline icon, the same mapping the
        /// callback uses.
        /// </summary>
        private void SetImageSource()
        {
            if (IsChecked)
            {
                tintedImage.Source = "ic_check_box_black_24";
            }
            else
            {
                tintedImage.Source = "ic_check_box_outline_blank_black_24";
            }
        }
    }
}
