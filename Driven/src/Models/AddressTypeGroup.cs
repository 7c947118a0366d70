using System.Collections.ObjectModel;
using DashboardModels;

namespace Driven.Models
{
    /// <summary>
    /// One titled group of the address book list (recent, company or stored addresses).
    /// </summary>
    public class AddressTypeGroup : ObservableCollection<AddressBookEntry>
    {
        public string Title { get; private set; }
        public string ShortTitle { get; private set; }
        public int ItemCount { get; private set; }

        public AddressTypeGroup(string title, string shortTitle, int count)
        {
            Title = title;
            ShortTitle = shortTitle;
            ItemCount = count;
        }
    }
}
