/*
 * Address service contract. It covers the saved client and passenger address books, free-text and
 * nearby search, airport lists, reverse geocoding, and routes between waypoints. A search result
 * is identified by its source and an id, and Get turns that pair into a full address. Reading the
 * client address book can refresh a cache on request, and DeleteCache throws that cache away. The
 * nearby address book check is the only synchronous call and returns a single entry within a
 * radius given in metres.
 */
using DashboardModels;
using Driven.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Driven.Service
{
    public interface IAddress
    {
        Task<AddressBookEntry> Save(AddressBookEntry addressBookEntry);

        Task<List<AddressBookEntry>> Forget(ForgetAddressRequest forgetAddressRequest);

        Task<AddressResultsWrapper> GetClientAddressBook(bool updateCache = false);

        Task<AddressResultsWrapper> GetPassengerAddressBook(int id);

        AddressBookEntry CheckAddressBookForNearbyLocation(Location location, double radiusMetres);

        Task<List<AddressSearchResult>> DoSearch(string searchTerm, bool isPickup, Location location = null);

        Task<List<AddressSearchResult>> DoNearbySearch(Location location);

        Task<DashboardModels.Address> Get(DashboardModels.AddressSearchResultSource source, string id);

        Task<List<Airport>> GetAirports();

        Task<DashboardModels.Address> ReverseGeocode(Location location);

        Task<List<Models.Route>> GetRoutes(List<Waypoint> waypoints);

        void DeleteCache();
    }
}
