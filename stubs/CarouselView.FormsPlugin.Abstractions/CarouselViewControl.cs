// Stand-in for the CarouselView.FormsPlugin package: a view that shows the item at Position, one page per item.
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace CarouselView.FormsPlugin.Abstractions
{
    public enum CarouselViewOrientation
    {
        Horizontal,
        Vertical
    }

    public enum IndicatorsShape
    {
        Circle,
        Square
    }

    public class CarouselViewControl : ContentView
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(CarouselViewControl), null,
            propertyChanged: (bindable, oldValue, newValue) => ((CarouselViewControl)bindable).OnItemsSourceChanged(oldValue, newValue));

        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(CarouselViewControl), null,
            propertyChanged: (bindable, oldValue, newValue) => ((CarouselViewControl)bindable).Refresh());

        public static readonly BindableProperty PositionProperty = BindableProperty.Create(nameof(Position), typeof(int), typeof(CarouselViewControl), 0, BindingMode.TwoWay,
            propertyChanged: (bindable, oldValue, newValue) => ((CarouselViewControl)bindable).OnPositionChanged());

        public static readonly BindableProperty PositionSelectedCommandProperty = BindableProperty.Create(nameof(PositionSelectedCommand), typeof(ICommand), typeof(CarouselViewControl));

        // Pages made from templates are kept per item, so swiping back shows the same page.
        readonly Dictionary<object, View> pages = new Dictionary<object, View>();

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public DataTemplate ItemTemplate
        {
            get => (DataTemplate)GetValue(ItemTemplateProperty);
            set => SetValue(ItemTemplateProperty, value);
        }

        // Setting it scrolls to that page; a swipe writes the new page back (two-way by default).
        public int Position
        {
            get => (int)GetValue(PositionProperty);
            set => SetValue(PositionProperty, value);
        }

        public ICommand PositionSelectedCommand
        {
            get => (ICommand)GetValue(PositionSelectedCommandProperty);
            set => SetValue(PositionSelectedCommandProperty, value);
        }

        public CarouselViewOrientation Orientation { get; set; }

        public bool ShowIndicators { get; set; }

        public IndicatorsShape IndicatorsShape { get; set; }

        public int InterPageSpacing { get; set; }

        void OnItemsSourceChanged(object oldValue, object newValue)
        {
            if (oldValue is INotifyCollectionChanged oldCollection)
            {
                oldCollection.CollectionChanged -= OnCollectionChanged;
            }
            if (newValue is INotifyCollectionChanged newCollection)
            {
                newCollection.CollectionChanged += OnCollectionChanged;
            }
            pages.Clear();
            Refresh();
        }

        void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => Refresh();

        void OnPositionChanged()
        {
            Refresh();
            var command = PositionSelectedCommand;
            if (command != null && command.CanExecute(Position))
            {
                command.Execute(Position);
            }
        }

        // Shows the page at Position, moving Position back onto the last page when items went away.
        void Refresh()
        {
            var items = ItemsSource?.Cast<object>().ToList() ?? new List<object>();
            if (items.Count > 0 && Position >= items.Count)
            {
                Position = items.Count - 1;
                return;
            }
            Content = items.Count == 0 || Position < 0 ? null : PageFor(items[Position]);
        }

        View PageFor(object item)
        {
            if (item == null || item is View)
            {
                return item as View;
            }
            if (!pages.TryGetValue(item, out var page))
            {
                var template = item as DataTemplate ?? ItemTemplate;
                if (template is DataTemplateSelector selector)
                {
                    template = selector.SelectTemplate(item, this);
                }
                page = template?.CreateContent() as View ?? new Label { Text = item.ToString() };
                if (!(item is DataTemplate))
                {
                    page.BindingContext = item;
                }
                pages[item] = page;
            }
            return page;
        }
    }
}
