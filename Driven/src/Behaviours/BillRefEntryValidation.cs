/*
 * Recolours an Entry as its bound billing reference changes. Setting the attached BillingReference
 * property moves one per-entry handler from the old reference to the new one, and that handler
 * reruns validation on each Capture change.
 */
using System.ComponentModel;
using Driven.Models;
using Xamarin.Forms;

namespace Driven.Behaviours
{
    /// <summary>
    /// Attached to an entry bound to a billing reference: while the reference's text does not
    /// pass BillingReferenceHelper.Validate, the entry's text shows red.
    /// </summary>
    public static class BillRefEntryValidation
    {
        public static readonly BindableProperty BillingReferenceProperty = BindableProperty.CreateAttached(
            "BillingReference", typeof(BillingRefDisplayModel), typeof(BillRefEntryValidation), null,
            propertyChanged: OnBillingReferenceChanged);

        private static readonly BindableProperty HandlerProperty = BindableProperty.CreateAttached(
            "Handler", typeof(PropertyChangedEventHandler), typeof(BillRefEntryValidation), null);

        public static BillingRefDisplayModel GetBillingReference(BindableObject view)
        {
            return (BillingRefDisplayModel)view.GetValue(BillingReferenceProperty);
        }

        public static void SetBillingReference(BindableObject view, BillingRefDisplayModel value)
        {
            view.SetValue(BillingReferenceProperty, value);
        }

        private static void OnBillingReferenceChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // On anything but an Entry the property is stored but has no effect.
            if (!(bindable is Entry entry))
                return;

            var handler = (PropertyChangedEventHandler)entry.GetValue(HandlerProperty);
            if (handler == null)
            {
                // The entry's colour at the moment the handler is first made is kept as the valid
                // colour, so later reference swaps never capture red as valid.
                Color validColour = entry.TextColor;
                handler = (sender, e) =>
                {
                    // Reads the attached reference when the event fires, so the current reference
                    // is the one validated.
                    var billRef = GetBillingReference(entry);
                    if (billRef != null && e.PropertyName == nameof(BillingRefDisplayModel.Capture))
                        entry.TextColor = new BillingReferenceHelper(billRef).Validate() ? validColour : Color.Red;
                };
                // Stored in a private attached property so the same delegate instance can later be
                // removed from the old reference; a new lambda would not match it.
                entry.SetValue(HandlerProperty, handler);
            }

            if (oldValue is BillingRefDisplayModel oldRef)
                oldRef.PropertyChanged -= handler;
            if (newValue is BillingRefDisplayModel newRef)
                newRef.PropertyChanged += handler;
        }
    }
}
