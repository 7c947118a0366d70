/*
 * Backs a popup where the user filters a list by typing and picks one item. Init copies the
 * placeholder, items, template and search function from a Configuration. Each change to SearchText
 * replaces DisplayList with the result of that search function. Choosing an item raises
 * ItemSelected and then closes the popup that SetPage supplied.
 */
using FreshMvvm;
using Xamarin.Forms;
using Rg.Plugins.Popup.Pages;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System;
using System.Threading.Tasks;

namespace Driven.PageModels
{
    public class SearchableListPopupModel : FreshBasePageModel
    {
        public class Configuration
        {
            public string Placeholder { get; set; }

            //The source of all your possible selection options
            public IEnumerable<object> ItemSource { get; set; }

            public DataTemplate ItemTemplate { get; set; }

            /// <summary>
            /// Called with the current search text on every change, and its result replaces the
            /// displayed list, so it must be set before any text is entered.
            /// </summary>
            public Func<string, ObservableCollection<object>> Search;
        }

        private string searchText;
        private string placeholder;
        private ObservableCollection<object> displayList;
        private DataTemplate itemTemplate;
        private object selectedItem;

        private Func<string, ObservableCollection<object>> search;
        private List<object> list;
        private PopupPage page;

        public string SearchText
        {
            get { return searchText; }
            set
            {
                searchText = value;
                RaisePropertyChanged(nameof(SearchText));
                UpdateList();
            }
        }

        public string Placeholder
        {
            get { return placeholder; }
            set
            {
                placeholder = value;
                RaisePropertyChanged(nameof(Placeholder));
            }
        }

        public ObservableCollection<object> DisplayList
        {
            get { return displayList; }
            set
            {
                displayList = value;
                RaisePropertyChanged(nameof(DisplayList));
            }
        }

        public DataTemplate ItemTemplate
        {
            get { return itemTemplate; }
            set
            {
                itemTemplate = value;
                RaisePropertyChanged(nameof(ItemTemplate));
            }
        }

        public object SelectedItem
        {
            get { return selectedItem; }
            set
            {
                selectedItem = value;
                RaisePropertyChanged(nameof(SelectedItem));

                // Clearing the selection to null neither raises ItemSelected nor closes the popup.
                if (selectedItem != null)
                {
                    // The returned task is not awaited, so the setter returns while the popup may
                    // still be closing.
                    SelectedItemUpdated();
                }
            }
        }

        //Command/Event to send back data once the selection is made
        public event EventHandler<object> ItemSelected;

        public SearchableListPopupModel()
        {
        }

        public override void Init(object initData)
        {
            // The as-cast gives null for a wrong type, and the next line then throws
            // NullReferenceException.
            var config = initData as Configuration;

            Placeholder = config.Placeholder;
            // ToList copies the source once, so later changes to ItemSource do not reach this
            // list.
            list = config.ItemSource.ToList();
            // Shows every item before any search text is entered.
            DisplayList = new ObservableCollection<object>(list);
            search = config.Search;

            ItemTemplate = config.ItemTemplate;

            base.Init(initData);
        }

        public void IsAppearing() { }

        public void SetPage(PopupPage page)
        {
            this.page = page;
        }

        async Task SelectedItemUpdated()
        {
            //Close popup and send data back to previous page

            ItemSelected?.Invoke(this, SelectedItem);

            // Closing happens after ItemSelected is raised, so subscribers get the value while the
            // popup is still open.
            await App.MainNavigationContainer.ClosePopup(page);
        }

        void UpdateList()
        {
            // The delegate receives only the text, not the list, so it must filter its own items;
            // a null text is passed through unchanged.
            DisplayList = search(SearchText);
        }
    }
}
