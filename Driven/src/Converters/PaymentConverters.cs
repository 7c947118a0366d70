/*
 * Xamarin.Forms value converters for payment screens. Three decide how a billing reference is
 * captured, four read a profile's slot-0 business card, and two turn the chosen payment option
 * into text or a card flag. When the value is null or of the wrong type, each converter returns a
 * default (false, null or placeholder text) instead of failing.
 */
using System;
using System.Globalization;
using System.Linq;
using DashboardModels;
using Driven.Models;
using Driven.ResX;
using Xamarin.Forms;

namespace Driven.Converters
{
    /// <summary>
    /// A billing reference is typed in unless it is a short list (picked) or a long list
    /// (searched in a popup).
    /// </summary>
    public class BillingRefIsEntryConverter : MarkupConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The three billing-reference converters split the types: for a display model exactly
            // one of entry, list (List1) and searchable list (List2) is true, and any other value
            // gives false from all three.
            return value is BillingRefDisplayModel billRef && billRef.Type != BillingReferenceType.List1 && billRef.Type != BillingReferenceType.List2;
        }
    }

    public class BillingRefIsListConverter : MarkupConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is BillingRefDisplayModel billRef && billRef.Type == BillingReferenceType.List1;
        }
    }

    public class BillingRefIsSearchableListConverter : MarkupConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is BillingRefDisplayModel billRef && billRef.Type == BillingReferenceType.List2;
        }
    }

    /// <summary>
    /// Base of the business card converters: the value is a ClientProfile or a FullClientProfile,
    /// the business card the one in slot 0.
    /// </summary>
    public abstract class BusinessCardConverter : MarkupConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A plain ClientProfile is used as is and a FullClientProfile contributes its Profile;
            // any other value, or null, leaves profile null.
            ClientProfile profile = value as ClientProfile ?? (value as FullClientProfile)?.Profile;
            // A null profile or null Cards reaches the subclass as a null card, so
            // HasNoBusinessCard gives true and the name and details give null. If several cards
            // are in slot 0, the first one wins.
            return Convert(profile?.Cards?.FirstOrDefault(c => c.CardSlot == 0));
        }

        /// <summary>
        /// Receives the slot-0 card or null and returns the value to bind.
        /// </summary>
        protected abstract object Convert(CardDetails card);
    }

    public class HasBusinessCardConverter : BusinessCardConverter
    {
        protected override object Convert(CardDetails card) => card != null;
    }

    public class HasNoBusinessCardConverter : BusinessCardConverter
    {
        protected override object Convert(CardDetails card) => card == null;
    }

    public class BusinessCardNameConverter : BusinessCardConverter
    {
        protected override object Convert(CardDetails card) => card?.NameOnCard;
    }

    public class BusinessCardDetailsConverter : BusinessCardConverter
    {
        protected override object Convert(CardDetails card) => card?.Detail;
    }

    /// <summary>
    /// The payment option chosen in a FullClientProfile as text.
    /// </summary>
    public class PaymentOptionConverter : MarkupConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A value that is not a FullClientProfile yields null here and lands in default, as
            // does any option not listed.
            switch ((value as FullClientProfile)?.PaymentOptionChosen)
            {
                case PaymentOptionSelection.ConsolidatedBill: return AppResources.PaymentOptionsUseConsolidated;
                case PaymentOptionSelection.Account: return AppResources.PaymentOptionsUseAccount;
                case PaymentOptionSelection.BusinessCard: return AppResources.PaymentOptionsUseBusinessCard;
                case PaymentOptionSelection.PersonalCard: return AppResources.PaymentOptionsUsePersonalCard;
                case PaymentOptionSelection.PaxAccount: return AppResources.PaymentOptionsUsePaxAccount;
                case PaymentOptionSelection.PaxBusinessCard: return AppResources.PaymentOptionsUsePaxBusinessCard;
                case PaymentOptionSelection.PaxPersonalCard: return AppResources.PaymentOptionsUsePaxPersonalCard;
                default: return "Please select...";
            }
        }
    }

    /// <summary>
    /// True when the FullClientProfile's chosen option is paid by a card.
    /// </summary>
    public class IsPaymentByCardConverter : MarkupConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            switch ((value as FullClientProfile)?.PaymentOptionChosen)
            {
                // The user's card options and the pax card options both count; account, pax
                // account and consolidated bill do not.
                case PaymentOptionSelection.BusinessCard:
                case PaymentOptionSelection.PersonalCard:
                case PaymentOptionSelection.PaxBusinessCard:
                case PaymentOptionSelection.PaxPersonalCard:
                    return true;
                default:
                    return false;
            }
        }
    }
}
