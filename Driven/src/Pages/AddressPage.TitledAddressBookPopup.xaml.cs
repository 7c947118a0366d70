/*
 * Shows a titled popup that lists address book entries and turns a tapped entry into a stop. The
 * constructor links each entry to its collection and has it compute its sort key, then displays a
 * copy ordered by that key. A tap closes all popups and passes the entry to M.I. Airport entries
 * used as an arrival, destination, stopover or pick-up first try a flight timetable matched on the
 * entry's text. Two helpers build data templates for group headers and for nested passenger
 * address lists, looking up resources on the page first and then on the application.
 */
using Rg.Plugins.Popup.Pages;
using System.Collections.ObjectModel;
using System;
using Xamarin.Forms.Xaml;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Driven.ViewModels;
using Driven.Models;
using Rg.Plugins.Popup.Services;
using Plugin.Connectivity;

namespace Driven.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddressPage : PopupPage
    {
        /// <summary>
        /// Holds the collection as passed in, not the sorted copy shown in the list, because the
        /// constructor's parameter shadows this field.
        /// </summary>
        ObservableCollection<AddressBookEntry> AddressBook;

        public AddressPage(string Title, ObservableCollection<AddressBookEntry> AddressBook)
        {
            InitializeComponent();

            this.AddressBook = AddressBook;
            // The page is its own binding context, so XAML bindings resolve against its members.
            BindingContext = this;

            // Sort
            foreach (AddressBookEntry AddressBookEntry in AddressBook)
            {
                // Every entry gets its owner and sort key before the ordering below reads SortKey.
                AddressBookEntry.OwnerCollection = AddressBook;
                AddressBookEntry.SetupSortOrder();
            }

            // Only the parameter is reassigned. The list shows a new ordered collection, while the
            // field and each entry's OwnerCollection still point at the original.
            AddressBook = new ObservableCollection<AddressBookEntry>(AddressBook.OrderBy(x => x.SortKey));

            AddressBookList.ItemsSource = AddressBook;
            PageLabel.Title = Title;

            SetupOnTapCommand();
        }

        private void SetupOnTapCommand()
        {
            Command<AddressBookEntry> c = new Command<AddressBookEntry>(args =>
            {
                // A null tap argument does nothing.
                if (args != null)
                {
                    M.I.SetUpdatingOld();

                    // Only airport entries of these four types take the timetable route. An
                    // airport of any other type falls through to the plain add below.
                    if (args.Tags.Contains(Tag.Airport) && 
                                          (args.LowLevelType == LowLevelType.Arrive || 
                                           args.LowLevelType == LowLevelType.Destination || 
                                           args.LowLevelType == LowLevelType.Stopover || 
                                           args.LowLevelType == LowLevelType.PickUp))
                    {
                        // The close runs on a started task that is not awaited, so the calls below
                        // proceed without waiting for the popups to close.
                        new System.Threading.Tasks.Task(async () =>
                        {
                            await PopupNavigation.Instance.PopAllAsync();
                        }).Start();

                        // The entry's text is the lookup key. A match goes to
                        // SetSingleStopOrderOnly and skips the plain add.
                        TimeTable TimeTable = M.I.FindFlightTimeTable(args.Text);
                        if (TimeTable != null)
                        {
                            M.I.SetSingleStopOrderOnly(TimeTable);
                            return;
                        }

                        M.I.AddPreOrderOnly(args.Point, args);
                        return;
                    }

                    new System.Threading.Tasks.Task(async () =>
                    {
                        await PopupNavigation.Instance.PopAllAsync();
                    }).Start();

                    M.I.AddPreOrderOnly(args.Point, args);
                }
            });

            // The command is attached through the custom list's tapped-command property instead of
            // an event handler.
            AddressBookList.SetValue(Driven.Controls.ListView.ItemTappedCommandProperty, c);
        }

        private object FindStaticResource(string key)
        {
            object value;
            // A page resource wins over an application resource with the same key. A key found in
            // neither place yields null.
            if (Resources != null && Resources.TryGetValue(key, out value))
                return value;

            if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;

            return null;
        }

        private DataTemplate CreateAddressGroupHeaderTemplate()
        {
            return new DataTemplate(() =>
            {
                Label titleLabel = new Label
                {
                    Style = (Style)FindStaticResource("AddressPageGroupLabel"),
                    VerticalTextAlignment = TextAlignment.Center,
                    VerticalOptions = LayoutOptions.CenterAndExpand
                };
                // Each group item must expose Title for the header text.
                titleLabel.SetBinding(Label.TextProperty, "Title");

                StackLayout headerLayout = new StackLayout
                {
                    Padding = new Thickness(10, 10),
                    BackgroundColor = Color.FromHex("#F6F6F6"),
                    VerticalOptions = LayoutOptions.FillAndExpand
                };
                headerLayout.Children.Add(titleLabel);

                return new ViewCell { View = headerLayout };
            });
        }

        private DataTemplate CreatePassengerAddressesTemplate()
        {
            return new DataTemplate(() =>
            {
                Driven.Controls.ListView addressList = new Driven.Controls.ListView
                {
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    SeparatorColor = Color.FromHex("#C0C0C0"),
                    SeparatorVisibility = SeparatorVisibility.Default,
                    HasUnevenRows = true,
                    ItemTemplate = new DataTemplate(CreatePassengerAddressCell)
                };
                // These bindings resolve against each templated item, which must expose
                // PassengerAddresses and AddressBookEntrySelectedCommand.
                addressList.SetBinding(ListView.ItemsSourceProperty, "PassengerAddresses");
                addressList.SetBinding(Driven.Controls.ListView.ItemTappedCommandProperty, "AddressBookEntrySelectedCommand");

                StackLayout addressLayout = new StackLayout
                {
                    Margin = new Thickness(0),
                    Padding = new Thickness(0),
                    Spacing = 0,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };
                addressLayout.Children.Add(addressList);

                // Returns a View, not a Cell. The padding key must resolve, because unboxing null
                // into Thickness throws.
                return new ContentView
                {
                    Padding = (Thickness)FindStaticResource("AddressPageContentViewPadding"),
                    Content = addressLayout
                };
            });
        }
    }
}
