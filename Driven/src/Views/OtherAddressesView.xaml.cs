using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Driven.Views
{
    /// <summary>
    /// Third tab of the address carousel: the passenger's addresses. Its XAML is
    /// OtherAddressesView.xaml. A tapped row runs OtherAddressSelectedCommand, the filled star
    /// DeleteAddressCommand, each with the AddressBookEntry.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OtherAddressesView : ContentView
    {
        public static readonly BindableProperty OtherAddressSelectedCommandProperty =
            BindableProperty.Create(nameof(OtherAddressSelectedCommand), typeof(ICommand), typeof(OtherAddressesView));

        public static readonly BindableProperty DeleteAddressCommandProperty =
            BindableProperty.Create(nameof(DeleteAddressCommand), typeof(ICommand), typeof(OtherAddressesView));

        public ICommand OtherAddressSelectedCommand
        {
            get => (ICommand)GetValue(OtherAddressSelectedCommandProperty);
            set => SetValue(OtherAddressSelectedCommandProperty, value);
        }

        public ICommand DeleteAddressCommand
        {
            get => (ICommand)GetValue(DeleteAddressCommandProperty);
            set => SetValue(DeleteAddressCommandProperty, value);
        }

        public OtherAddressesView()
        {
            InitializeComponent();
        }
    }
}
