/*
 * Holds one vehicle class as offered on the vehicle choice list, with its price detail, its
 * capacities and whether the passenger may book it.
 */
using System.ComponentModel;
using DashboardModels;

namespace Driven.Models
{
    /// <summary>
    /// One priced vehicle class on the vehicle choice list.
    /// </summary>
    public class VehicleOptionModel : INotifyPropertyChanged
    {
        private bool isSelected;

        public event PropertyChangedEventHandler PropertyChanged;

        public string ImageUri { get; set; }
        public string MoreInfo { get; set; }
        public string Guid { get; set; }
        public string VehicleName { get; set; }
        public string VehicleNameSingleLine { get; set; }
        public string VehicleDescription { get; set; }
        public string AccentColour { get; set; }
        public PricingDetail Detail { get; set; }
        public int VehicleClassId { get; set; }
        public int PassengerCapacity { get; set; }
        public int LuggageCapacity { get; set; }
        public bool PassengerCanBook { get; set; }

        /// <summary>
        /// Only IsSelected raises PropertyChanged. Changes to the other properties, such as a new
        /// Detail, are not announced, so the booking screen reassigns its VehicleOption to refresh
        /// bindings.
        /// </summary>
        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                isSelected = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsSelected)));
            }
        }
    }
}
