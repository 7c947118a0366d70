/*
 * Holds one billing reference while the user fills it in. The explicit conversion builds it from a
 * BillingReference. Capture and ListCapture raise PropertyChanged with their own names, which
 * BillRefEntryValidation relies on for Capture. SearchableListCommand opens a searchable popup
 * whose selection becomes ListCapture.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using DashboardModels;
using Driven.PageModels;
using Driven.Templates;
using Xamarin.Forms;

namespace Driven.Models
{
    /// <summary>
    /// A billing reference being filled in: typed text (Capture) or a pick from Listing
    /// (ListCapture); long lists are searched in a popup through SearchableListCommand.
    /// </summary>
    public class BillingRefDisplayModel : INotifyPropertyChanged
    {
        private string capture;
        private BillingRefListing listCapture;

        public event PropertyChangedEventHandler PropertyChanged;

        public int Level { get; set; }
        public BillingReferenceType Type { get; set; }
        public string DisplayName { get; set; }
        public string Help { get; set; }
        public List<BillingRefListing> Listing { get; set; }

        public string Capture { get => capture; set { capture = value; OnPropertyChanged(); } }
        public BillingRefListing ListCapture { get => listCapture; set { listCapture = value; OnPropertyChanged(); } }

        public ICommand SearchableListCommand { get; }

        public BillingRefDisplayModel()
        {
            // Each run builds a new configuration and popup, so search and selection use the
            // Listing in place at that moment.
            SearchableListCommand = new Command(async () =>
            {
                // Empty search text shows the whole Listing. Otherwise the search is a
                // case-insensitive substring match on NameAndCode, so lon matches London (LON1),
                // and a null NameAndCode matches nothing.
                var configuration = new SearchableListPopupModel.Configuration
                {
                    Placeholder = DisplayName,
                    ItemSource = Listing,
                    ItemTemplate = new DataTemplate(typeof(BillingReferenceSearchableTemplate)),
                    Search = (searchText) => new ObservableCollection<object>(string.IsNullOrEmpty(searchText) ? Listing : Listing.Where(l => (l.NameAndCode ?? "").IndexOf(searchText, System.StringComparison.OrdinalIgnoreCase) >= 0))
                };

                // An item that is not a BillingRefListing sets ListCapture to null.
                var popup = App.MainNavigationContainer.ResolvePageModelForPopup<SearchableListPopupModel>(configuration);
                ((SearchableListPopupModel)popup.BindingContext).ItemSelected += (sender, item) => ListCapture = item as BillingRefListing;
                await App.MainNavigationContainer.PushPopup(popup, App.UsePopupAnimations);
            });
        }

        public static explicit operator BillingRefDisplayModel(BillingReference billingReference)
        {
            // A null Listing becomes an empty list so the popup's search always has a list to
            // filter; Data seeds Capture, and a null billingReference throws.
            return new BillingRefDisplayModel
            {
                Level = billingReference.Level,
                Type = billingReference.Type,
                DisplayName = billingReference.Name,
                Help = billingReference.Help,
                Listing = billingReference.Listing ?? new List<BillingRefListing>(),
                Capture = billingReference.Data
            };
        }

        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // CallerMemberName fills in the calling property's name, such as Capture, which is
            // what listeners compare against.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
