using System;
using Xamarin.Forms;

namespace Driven.Behaviours
{
    /// <summary>
    /// Held by a page model to ask its list to scroll to an item without knowing the page.
    /// </summary>
    public class MoveToListViewItemRequest
    {
        internal event EventHandler<object> MoveRequested;

        public void MoveToListViewItem(object item)
        {
            MoveRequested?.Invoke(this, item);
        }
    }

    /// <summary>
    /// Scrolls the list it is attached to, to the top of the item each Request asks for.
    /// </summary>
    public class MoveToListViewItemBehavior : Behavior<ListView>
    {
        public static readonly BindableProperty RequestProperty = BindableProperty.Create(
            nameof(Request), typeof(MoveToListViewItemRequest), typeof(MoveToListViewItemBehavior),
            propertyChanged: (bindable, oldValue, newValue) =>
            {
                var behavior = (MoveToListViewItemBehavior)bindable;
                if (oldValue is MoveToListViewItemRequest oldRequest)
                    oldRequest.MoveRequested -= behavior.OnMoveRequested;
                if (newValue is MoveToListViewItemRequest newRequest)
                    newRequest.MoveRequested += behavior.OnMoveRequested;
            });

        private ListView listView;

        public MoveToListViewItemRequest Request
        {
            get => (MoveToListViewItemRequest)GetValue(RequestProperty);
            set => SetValue(RequestProperty, value);
        }

        protected override void OnAttachedTo(ListView bindable)
        {
            base.OnAttachedTo(bindable);
            listView = bindable;
            // Behaviors are not in the visual tree, so the list's context is passed on for the
            // Request binding.
            BindingContext = bindable.BindingContext;
            bindable.BindingContextChanged += OnListBindingContextChanged;
        }

        protected override void OnDetachingFrom(ListView bindable)
        {
            bindable.BindingContextChanged -= OnListBindingContextChanged;
            listView = null;
            base.OnDetachingFrom(bindable);
        }

        private void OnListBindingContextChanged(object sender, EventArgs e)
        {
            BindingContext = listView.BindingContext;
        }

        private void OnMoveRequested(object sender, object item)
        {
            if (listView != null && item != null)
            {
                Device.BeginInvokeOnMainThread(() => listView.ScrollTo(item, ScrollToPosition.Start, true));
            }
        }
    }
}
