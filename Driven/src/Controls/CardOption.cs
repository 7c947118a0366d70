/*
 * Shows a saved payment card as a two-row grid. The cardholder name sits above a detail line on
 * the left, and a CHANGE button spanning both rows sits on the right. Setting Card, from code or a
 * binding, refreshes both labels through the property-changed callback. Pressing the button runs
 * whatever EditCommand is bound.
 */
using DashboardModels;
using Driven.Models;
using Driven.Service;
using System;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Driven.Controls
{
    public class CardOption : StackLayout
    {
        Grid grid = new Grid();
        Label cardNameLabel = new Label();
        Label cardDetailLabel = new Label();
        Button editCardButton = new Button();
        Button addCardButton = new Button();

        /// <summary>
        /// Binds two-way by default, so a bound source is updated when Card is set on the control.
        /// Every assignment that changes the value runs OnCardPropertyChanged.
        /// </summary>
        public static readonly BindableProperty CardProperty = BindableProperty.Create(
            propertyName: "Card",
            returnType: typeof(CardDetails),
            defaultValue: null,
            defaultBindingMode: BindingMode.TwoWay,
            declaringType: typeof(CardOption),
            propertyChanged: OnCardPropertyChanged);

        public CardDetails Card
        {
            get => (CardDetails)GetValue(CardProperty);
            set => SetValue(CardProperty, value);
        }

        public static readonly BindableProperty EditCommandProperty = BindableProperty.Create(
            propertyName: "EditCommand",
            returnType: typeof(ICommand),
            defaultValue: null,
            declaringType: typeof(CardOption));

        public ICommand EditCommand
        {
            get => (ICommand)GetValue(EditCommandProperty);
            set => SetValue(EditCommandProperty, value);
        }

        public CardOption()
        {
            // Start alignment with expand keeps the card row at its natural width while still
            // claiming spare space in a parent stack.
            HorizontalOptions = new LayoutOptions(LayoutAlignment.Start, true);

            grid.HorizontalOptions = new LayoutOptions(LayoutAlignment.Fill, true);

            grid.RowDefinitions = new RowDefinitionCollection
            {
                new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) },
                new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) },
            };

            // Star widths split the row 4:2, so the labels get two thirds and the button one
            // third. For example, a 300-unit row gives 200 and 100 units.
            grid.ColumnDefinitions = new ColumnDefinitionCollection
            {
                new ColumnDefinition { Width = new GridLength(4, GridUnitType.Star)},
                new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star)},
            };

            editCardButton.Text = "CHANGE";
            editCardButton.Pressed += EditCardButton_Pressed;
            // If the resource key is missing, TryGetValue yields null and the label keeps the
            // default style.
            Application.Current.Resources.TryGetValue("PaymentOptionsDescriptionLabel", out object value);
            cardDetailLabel.Style = (Style)value;

            grid.Children.Add(cardNameLabel, 0, 0);
            grid.Children.Add(cardDetailLabel, 0, 1);

            grid.Children.Add(editCardButton, 1, 0);
            // Spanning both rows lets the button sit beside the name and the detail line rather
            // than only beside the name row.
            Grid.SetRowSpan(editCardButton, 2);
            
            Children.Add(grid);
        }

        private void EditCardButton_Pressed(object sender, EventArgs e)
        {
            // Executes with a null parameter; with no command bound, the press does nothing.
            EditCommand?.Execute(null);
        }

        private static void OnCardPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            Logger.Add("OnCardPropertyChanged", LogLevel.Debug);

            var cardOption = (CardOption)bindable;

            // A null Card clears both labels instead of throwing, because the null-conditional
            // gives null Text.
            cardOption.cardDetailLabel.Text = ((CardDetails)newValue)?.Detail;
            cardOption.cardNameLabel.Text = ((CardDetails)newValue)?.NameOnCard;
        }
    }
}
