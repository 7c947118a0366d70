/*
 * Carries an address in the form used when saving, as public fields, adding the waypoint Type and
 * two flags for saving the address as booker or passenger. The cast from Address copies the shared
 * fields, so Type and both flags start at their defaults, and casting back to Address drops them
 * again.
 */
using System;
using System.Collections.Generic;

namespace DashboardModels
{
    public class AddressSave
    {
        public int Id;
        public WaypointType Type;
        public string CompanyName;
        public string Nickname;
        public bool CompanyNameIsNickname;
        public List<string> AddressList;
        public string City;
        public string State;
        public string PostOrZip;
        public int CountryId;
        public string Country;
        public string SpecialInstructions;
        public Location Location;
        public bool IsWellKnownAddress;
        public bool SaveAddressAsBooker;
        public bool SaveAddressAsPassenger;

        /// <summary>
        /// Null maps to null. AddressList and Location are assigned, not cloned, so both objects
        /// then share the same list and Location.
        /// </summary>
        public static explicit operator AddressSave(Address v)
        {
            if (v == null) { return null; }
            return new AddressSave()
            {
                AddressList = v.AddressList,
                City = v.City,
                CompanyName = v.CompanyName,
                CompanyNameIsNickname = v.CompanyNameIsNickname,
                Country = v.Country,
                CountryId = v.CountryId,
                Id = v.Id,
                IsWellKnownAddress = v.IsWellKnownAddress,
                Location = v.Location,
                Nickname = v.Nickname,
                PostOrZip = v.PostOrZip,
                SpecialInstructions = v.SpecialInstructions,
                State = v.State
            };
        }
    }
}
