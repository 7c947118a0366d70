/*
 * Contract for address operations (saving, listing, searching, resolving, forgetting and
 * reverse-geocoding addresses), plus airports and routes. Each method takes the session's IAuth
 * service first.
 */
using DashboardModels;
using Driven.Service;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Driven.ApiClient
{
    public interface IAddress
    {
        Task<AddressBookEntry> Save(IAuth authService, AddressBookEntry addressBookEntry);

        Task<List<AddressBookEntry>> GetClientAddresses(IAuth authService);

        Task<List<AddressBookEntry>> GetPassengerAddresses(IAuth authService, int id);

        /// <summary>
        /// location is optional and defaults to null.
        /// </summary>
        Task<List<AddressSearchResult>> Search(IAuth authService, string searchTerm, Location location = null);

        /// <summary>
        /// Resolves an address from a source and id pair rather than from free text.
        /// </summary>
        Task<DashboardModels.Address> Get(IAuth authService, AddressSearchResultSource source, string id);

        Task<List<Airport>> GetAirports(IAuth authService);

        Task<List<AddressSearchResult>> NearbySearch(IAuth authService, Location location);

        Task<List<AddressBookEntry>> Forget(IAuth authService, ForgetAddressRequest forgetAddressRequest);

        Task<DashboardModels.Address> ReverseGeocode(IAuth authService, Location location);

        Task<List<Route>> GetRoutes(IAuth authService, List<Waypoint> waypoints);
    }
}
