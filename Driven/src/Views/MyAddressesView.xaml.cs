using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Driven.Views
{
    /// <summary>
    /// Second tab of the address carousel: the grouped address book. Its XAML is
    /// MyAddressesView.xaml. A tapped row runs MyAddressSelectedCommand, a row's Delete action
    /// DeleteAddressCommand, each with the AddressBookEntry.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyAddressesView : ContentView
    {
        public static readonly BindableProperty MyAddressSelectedCommandProperty =
            BindableProperty.Create(nameof(MyAddressSelectedCommand), typeof(ICommand), typeof(MyAddressesView));

        public static readonly BindableProperty DeleteAddressCommandProperty =
            BindableProperty.Create(nameof(DeleteAddressCommand), typeof(ICommand), typeof(MyAddressesView));

        public ICommand MyAddressSelectedCommand
        {
            get => (ICommand)GetValue(MyAddressSelectedCommandProperty);
            set => SetValue(MyAddressSelectedCommandProperty, value);
        }

        public ICommand DeleteAddressCommand
        {
            get => (ICommand)GetValue(DeleteAddressCommandProperty);
            set => SetValue(DeleteAddressCommandProperty, value);
        }

        public MyAddressesView()
        {
            InitializeComponent();
        }
    }
}
