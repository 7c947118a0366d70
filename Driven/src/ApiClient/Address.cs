/*
 * Client for the server's "address" controller. Each method passes the caller's auth service, the
 * controller name "address" and an action name to the injected IApiCallHandler, and returns the
 * typed result that the handler produces. Lookups go through Get, with any arguments sent as query
 * values in a dictionary. Calls that carry a model or a list go through Post with that object as
 * the body. The handler is the only state, and one instance can serve any number of auth services
 * because each call receives its own.
 */
using DashboardModels;
using Driven.Service;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Driven.ApiClient
{
    /// <summary>
    /// Calls the "address" controller.
    /// </summary>
    public class Address : IAddress
    {
        /// <summary>
        /// Set only in the constructor and never reassigned. A null handler is not checked here and
        /// would throw NullReferenceException on the first call.
        /// </summary>
        IApiCallHandler apiCallHandler;

        public Address(IApiCallHandler apiCallHandler)
        {
            this.apiCallHandler = apiCallHandler;
        }

        public async Task<AddressBookEntry> Save(IAuth authService, AddressBookEntry addressBookEntry)
        {
            return await this.apiCallHandler.Post<AddressBookEntry>(authService, "address", "save", addressBookEntry);
        }

        public async Task<List<AddressBookEntry>> GetClientAddresses(IAuth authService)
        {
            return await this.apiCallHandler.Get<List<AddressBookEntry>>(authService, "address", "getclientaddresses");
        }

        public async Task<List<AddressBookEntry>> GetPassengerAddresses(IAuth authService, int id)
        {
            // The int is turned into its text form for the query, so an id of 42 is sent as the
            // entry id = "42".
            return await this.apiCallHandler.Get<List<AddressBookEntry>>(authService, "address", "getpassengeraddresses", new Dictionary<string, string> { { "id", id.ToString() } });
        }

        /// <summary>
        /// The term goes in the query and the location, which may be null, in the body.
        /// </summary>
        public async Task<List<AddressSearchResult>> Search(IAuth authService, string searchTerm, Location location = null)
        {
            return await this.apiCallHandler.Post<List<AddressSearchResult>>(authService, "address", "search", location, new Dictionary<string, string> { { "term", searchTerm } });
        }

        public async Task<DashboardModels.Address> Get(IAuth authService, AddressSearchResultSource source, string id)
        {
            // The enum is sent by its member name through ToString. The id is passed on unchanged.
            return await this.apiCallHandler.Get<DashboardModels.Address>(authService, "address", "get", new Dictionary<string, string> { { "source", source.ToString() }, { "id", id } });
        }

        public async Task<List<Airport>> GetAirports(IAuth authService)
        {
            return await this.apiCallHandler.Get<List<Airport>>(authService, "address", "getairports");
        }

        public async Task<List<AddressSearchResult>> NearbySearch(IAuth authService, Location location)
        {
            return await this.apiCallHandler.Post<List<AddressSearchResult>>(authService, "address", "nearbysearch", location);
        }

        /// <summary>
        /// Returns a list of address-book entries rather than a success flag.
        /// </summary>
        public async Task<List<AddressBookEntry>> Forget(IAuth authService, ForgetAddressRequest forgetAddressRequest)
        {
            return await this.apiCallHandler.Post<List<AddressBookEntry>>(authService, "address", "forget", forgetAddressRequest);
        }

        public async Task<DashboardModels.Address> ReverseGeocode(IAuth authService, Location location)
        {
            return await this.apiCallHandler.Post<DashboardModels.Address>(authService, "address", "reversegeocode", location);
        }

        public async Task<List<Route>> GetRoutes(IAuth authService, List<Waypoint> waypoints)
        {
            // The whole waypoint list becomes the request body in the order given. Empty or null
            // lists are not checked before sending.
            return await this.apiCallHandler.Post<List<Route>>(authService, "address", "getroutes", waypoints);
        }
    }
}
