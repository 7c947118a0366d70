// Stand-in for the Xamarin.CustomControls RepeaterView package: a StackLayout with one child per item, following collection changes.
using System.Collections;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace Xamarin.CustomControls
{
    public class RepeaterView : StackLayout
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(RepeaterView), null,
            propertyChanged: (bindable, oldValue, newValue) => ((RepeaterView)bindable).OnItemsSourceChanged(oldValue, newValue));

        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(RepeaterView), null,
            propertyChanged: (bindable, oldValue, newValue) => ((RepeaterView)bindable).Rebuild());

        public static readonly BindableProperty SelectedItemCommandProperty = BindableProperty.Create(nameof(SelectedItemCommand), typeof(ICommand), typeof(RepeaterView));

        public static readonly BindableProperty ShowSeparatorProperty = BindableProperty.Create(nameof(ShowSeparator), typeof(bool), typeof(RepeaterView), true,
            propertyChanged: (bindable, oldValue, newValue) => ((RepeaterView)bindable).Rebuild());

        public static readonly BindableProperty SeparatorHeightProperty = BindableProperty.Create(nameof(SeparatorHeight), typeof(double), typeof(RepeaterView), 1d,
            propertyChanged: (bindable, oldValue, newValue) => ((RepeaterView)bindable).Rebuild());

        public static readonly BindableProperty SeparatorColorProperty = BindableProperty.Create(nameof(SeparatorColor), typeof(Color), typeof(RepeaterView), Color.Silver,
            propertyChanged: (bindable, oldValue, newValue) => ((RepeaterView)bindable).Rebuild());

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        // The template's root may be a View or a ViewCell (whose View is used).
        public DataTemplate ItemTemplate
        {
            get => (DataTemplate)GetValue(ItemTemplateProperty);
            set => SetValue(ItemTemplateProperty, value);
        }

        // Run with the tapped item.
        public ICommand SelectedItemCommand
        {
            get => (ICommand)GetValue(SelectedItemCommandProperty);
            set => SetValue(SelectedItemCommandProperty, value);
        }

        public bool ShowSeparator
        {
            get => (bool)GetValue(ShowSeparatorProperty);
            set => SetValue(ShowSeparatorProperty, value);
        }

        public double SeparatorHeight
        {
            get => (double)GetValue(SeparatorHeightProperty);
            set => SetValue(SeparatorHeightProperty, value);
        }

        public Color SeparatorColor
        {
            get => (Color)GetValue(SeparatorColorProperty);
            set => SetValue(SeparatorColorProperty, value);
        }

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
            Rebuild();
        }

        void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add && e.NewStartingIndex >= 0)
            {
                for (var i = 0; i < e.NewItems.Count; i++)
                {
                    Children.Insert(e.NewStartingIndex + i, CreateChild(e.NewItems[i]));
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove && e.OldStartingIndex >= 0)
            {
                for (var i = 0; i < e.OldItems.Count; i++)
                {
                    Children.RemoveAt(e.OldStartingIndex);
                }
            }
            else
            {
                Rebuild();
            }
        }

        void Rebuild()
        {
            Children.Clear();
            foreach (var item in ItemsSource?.Cast<object>() ?? Enumerable.Empty<object>())
            {
                Children.Add(CreateChild(item));
            }
        }

        View CreateChild(object item)
        {
            var template = ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, this) : ItemTemplate;
            var content = template?.CreateContent();
            var view = content as View ?? (content as ViewCell)?.View ?? new Label { Text = item?.ToString() };
            view.BindingContext = item;

            var tap = new TapGestureRecognizer();
            tap.Tapped += (sender, e) =>
            {
                var command = SelectedItemCommand;
                if (command != null && command.CanExecute(item))
                {
                    command.Execute(item);
                }
            };
            view.GestureRecognizers.Add(tap);

            if (!ShowSeparator || SeparatorHeight <= 0)
            {
                return view;
            }
            return new StackLayout
            {
                Spacing = 0,
                Children = { view, new BoxView { HeightRequest = SeparatorHeight, Color = SeparatorColor } }
            };
        }
    }
}
