/*
 * One selectable billing reference option, with its code, name and id.
 */
namespace DashboardModels
{
    public class BillingRefListing
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public int Id { get; set; }

        /// <summary>
        /// Gives "Name (Code)", e.g. "Sales (S01)", only when both parts are non-empty; otherwise
        /// it returns an empty string.
        /// </summary>
        public string NameAndCode
        {
            get
            {
                if (!string.IsNullOrEmpty(Name) && !string.IsNullOrEmpty(Code))
                {
                    return Name + " (" + Code + ")";
                }
                return string.Empty;
            }
        }
    }
}
