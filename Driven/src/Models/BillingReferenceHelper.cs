using System.Linq;
using DashboardModels;

namespace Driven.Models
{
    /// <summary>
    /// Checks a billing reference and finds its default from the passenger or the profile.
    /// </summary>
    public class BillingReferenceHelper
    {
        private readonly BillingRefDisplayModel billRef;

        public BillingReferenceHelper(BillingRefDisplayModel billRef)
        {
            this.billRef = billRef;
        }

        /// <summary>
        /// Every reference must be given: a list item picked, or text entered (an email address
        /// for EmailTo).
        /// </summary>
        public bool Validate()
        {
            if (billRef.Type == BillingReferenceType.List1 || billRef.Type == BillingReferenceType.List2)
            {
                return billRef.ListCapture != null;
            }

            string text = billRef.Capture?.Trim();
            if (string.IsNullOrEmpty(text))
            {
                return false;
            }

            return billRef.Type != BillingReferenceType.EmailTo || (text.IndexOf('@') > 0 && text.IndexOf('@') < text.Length - 1);
        }

        /// <summary>
        /// The passenger's default list item id for this level, or -1.
        /// </summary>
        public int GetDefaultListId(ClientPassenger passenger)
        {
            return passenger?.DefaultBillingReferenceData?.FirstOrDefault(d => d.Level == billRef.Level && d.Id > 0)?.Id ?? -1;
        }

        /// <summary>
        /// The profile's value for references that name one of its fields, else null.
        /// </summary>
        public string GetDefaultValue(ClientProfile profile)
        {
            switch (billRef.Type)
            {
                case BillingReferenceType.ClientAccount:
                    return profile?.AccountNumber;
                case BillingReferenceType.ClientPin:
                    return profile?.Pin;
                case BillingReferenceType.EmailTo:
                    return profile?.Email;
                case BillingReferenceType.ClientCRef:
                    return profile?.InternalRef;
                default:
                    return null;
            }
        }
    }
}
