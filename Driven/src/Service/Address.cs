/*
 * Wraps the address API client with in-memory caches for the client address book, airports, nearby
 * results and reverse geocodes, and merges them into search results. DoSearch fetches API matches,
 * then blends in saved addresses, cached airports and the latest nearby results before filtering
 * and sorting, so GetAirports and DoNearbySearch must have run earlier for those sources to
 * appear. DoNearbySearch also records the last location, which switches SortSearchResults to
 * distance ordering. The address book is persisted under the "addresses" storage key and is
 * refetched whenever AddressBookCacheIsDirty is set by a load from storage, Save or Forget.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DashboardModels;
using Driven.Models;
using AddressBookEntry = DashboardModels.AddressBookEntry;
using AddressSearchResult = DashboardModels.AddressSearchResult;
using AddressSearchResultSource = DashboardModels.AddressSearchResultSource;
using AddressSearchResultType = DashboardModels.AddressSearchResultType;

namespace Driven.Service
{
    public class Address : IAddress
    {
        private readonly ApiClient.IAddress addressClient;
        private readonly IAuth authService;
        private readonly ICacheStorage cacheStorage;
        /// <summary>
        /// Saved address book; null until loaded from storage or fetched. The blend and
        /// nearby-lookup methods that read it do nothing when it is null.
        /// </summary>
        private List<AddressBookEntry> clientAddressCache;
        /// <summary>
        /// Filled only by a successful GetAirports; while null, searches include no airport rows.
        /// </summary>
        private List<Airport> airportsCache;
        /// <summary>
        /// When true, GetClientAddressBook ignores the in-memory list and refetches; it is cleared
        /// only after a fetch that does not throw.
        /// </summary>
        public bool AddressBookCacheIsDirty = false;
        /// <summary>
        /// Set by each DoNearbySearch; once non-null, SortSearchResults orders by metres from this
        /// point instead of by type.
        /// </summary>
        private Location lastLocation;

        /// <summary>
        /// Location-keyed nearby results, searched linearly with a 25 metre tolerance and appended
        /// on each miss; BlendNearbyResultsInSearch reads only the newest entry.
        /// </summary>
        private List<KeyValuePair<Location, List<AddressSearchResult>>> nearbyResultsCache =
            new List<KeyValuePair<Location, List<AddressSearchResult>>>();

        /// <summary>
        /// Reverse-geocode results keyed by location, matched on the location's string form rather
        /// than by distance.
        /// </summary>
        private List<KeyValuePair<Location, DashboardModels.Address>> geocodeCache = new List<KeyValuePair<Location, DashboardModels.Address>>();
        public Address(ApiClient.IAddress client, IAuth authService, ICacheStorage cacheStorage)
        {
            this.authService = authService;
            this.cacheStorage = cacheStorage;
            this.addressClient = client;
            // The stored book is usable at once but treated as possibly stale: the dirty flag
            // makes the next GetClientAddressBook refetch it. If reading it throws, the error is
            // logged and the cache stays null.
            if (cacheStorage.Exists("addresses"))
            {
                try
                {
                    this.clientAddressCache = cacheStorage.Get<List<AddressBookEntry>>("addresses");
                    this.AddressBookCacheIsDirty = true;
                }
                catch (Exception ex)
                {
                    Logger.AddException(ex, LogLevel.Error);
                }
            }
        }

        /// <summary>
        /// Clears the address book in memory and in storage; the dirty flag is left as it is.
        /// </summary>
        public void DeleteCache()
        {
            this.clientAddressCache = null;
            if (cacheStorage.Exists("addresses"))
            {
                cacheStorage.Delete("addresses");
            }
        }
        public async Task<AddressBookEntry> Save(AddressBookEntry addressBookEntry)
        {
            // The flag is set only after the call returns, so if Save throws the cache is not
            // marked dirty.
            var result = await this.addressClient.Save(authService, addressBookEntry);
            AddressBookCacheIsDirty = true;
            return result;
        }

        public async Task<List<AddressBookEntry>> Forget(ForgetAddressRequest forgetAddressRequest)
        {
            // Marked before the call, so the book is refetched next time even when Forget throws.
            AddressBookCacheIsDirty =  true;
            return await this.addressClient.Forget(authService, forgetAddressRequest);
        }
        
        /// <summary>
        /// Finds a saved address within radiusMetres of location, preferring lower Type values over
        /// shorter distance.
        /// </summary>
        public AddressBookEntry CheckAddressBookForNearbyLocation(Location location, double radiusMetres)
        {
            if (this.clientAddressCache == null)
            {
                return null;
            }

            var distancesFromCurrentLocation = new List<KeyValuePair<double, AddressBookEntry>>();
            foreach (var addressBookEntry in this.clientAddressCache)
            {
                var distanceAndAddress =
                    new KeyValuePair<double, AddressBookEntry>(
                        location.DistanceToLocationMetres(addressBookEntry.Address.Location), addressBookEntry);
                distancesFromCurrentLocation.Add(distanceAndAddress);
            }

            // One sort on Type, then distance within one type, as List.Sort is not stable; the
            // closest entry of the lowest Type comes first.
            distancesFromCurrentLocation.Sort((x, y) => x.Value.Type != y.Value.Type ? x.Value.Type.CompareTo(y.Value.Type) : x.Key.CompareTo(y.Key));
            // Only the first sorted entry is examined: it is returned if strictly closer than
            // radiusMetres, otherwise null, so entries of a higher Type are not checked even when
            // nearer. Example: radius 100 with a Type 0 entry at 800 m and a Type 1 entry at 10 m
            // returns null.
            foreach (var pair in distancesFromCurrentLocation)
            {
                if (pair.Key < radiusMetres)
                {
                    return pair.Value;
                }

                break;
            }

            return null;
        }

        public async Task<List<AddressSearchResult>> DoSearch(string searchTerm, bool isPickup,
            Location location = null)
        {
            // Terms under three characters return an empty list without calling the API.
            if (searchTerm.Length < 3)
            {
                return new List<AddressSearchResult>();
            }

            List<AddressSearchResult> results = null;
            try
            {
                results = await addressClient.Search(authService, searchTerm, location);
                // Every API hit is typed as an address; airport rows come only from the airport
                // cache.
                results.ForEach(r => r.Type = AddressSearchResultType.Address);
            }
            catch (Exception ex)
            {
                Logger.AddException(ex, LogLevel.Error);
            }

            // When the API call fails or yields null, an empty list is returned and no cached
            // sources are blended.
            if (results == null)
            {
                return new List<AddressSearchResult>();
            }

            // Order matters: saved addresses and nearby results are appended, airports are put in
            // front, and FilterGoogleAirports must run after BlendAirportInSearch because it
            // removes Google airport hits only when an airport row is present.
            BlendClientAddressInSearch(results, searchTerm);
            BlendAirportInSearch(results, searchTerm, isPickup);
            BlendNearbyResultsInSearch(results, searchTerm);
            FilterGoogleAirports(results);
            // Sorting last replaces the insertion order built above.
            SortSearchResults(results);

            return results;
        }

        public async Task<List<AddressSearchResult>> DoNearbySearch(Location location)
        {
            KeyValuePair<Location, List<AddressSearchResult>> cacheResult = new KeyValuePair<Location, List<AddressSearchResult>>();
            List<AddressSearchResult> results = null;
            // Stored before any lookup, so later searches sort relative to this point even if this
            // call fails.
            lastLocation = location;
            if (this.nearbyResultsCache.Count > 0)
            {
                // Takes the first cached entry whose key lies within 25 metres of location; e.g. a
                // point 20 m from a cached key reuses that key's list.
                cacheResult = this.nearbyResultsCache.FirstOrDefault(kvp =>
                    kvp.Key != null && kvp.Key.DistanceToLocationMetres(location) < 25);
            }

            bool usingCache = false;
            // A hit with a null or empty list counts as a miss and triggers a fresh request.
            if (this.nearbyResultsCache.Count > 0 && !cacheResult.IsDefault() && cacheResult.Value?.Count > 0)
            {
                results = cacheResult.Value;
                usingCache = true;
            }
            else
            {
                try
                {
                    results = await addressClient.NearbySearch(authService, location);
                    // The stored list is the same instance that results refers to, so the saved
                    // addresses added below also end up inside the cache entry; that is why they
                    // are not added again on a cache hit. A failed call adds nothing, since the
                    // exception skips this line.
                    nearbyResultsCache.Add(new KeyValuePair<Location, List<AddressSearchResult>>(location, results));
                }
                catch (Exception ex)
                {
                    Logger.AddException(ex, LogLevel.Error);
                }
            }

            // Fetched from the API on every call and outside the try block, so a failure here
            // propagates to the caller.
            var clientAddresses = await addressClient.GetClientAddresses(authService);
            if (clientAddresses != null && !usingCache)
            {
                foreach (var addressBookEntry in clientAddresses)
                {
                    // Only saved addresses within 500 metres of location are merged in.
                    if (addressBookEntry.Address.Location.DistanceToLocationMetres(location) < 500)
                    {
                        if (results == null)
                        {
                            results = new List<AddressSearchResult>();
                        }

                        results.Add(new AddressSearchResult
                        {
                            Source = AddressSearchResultSource.Passenger,
                            Type = AddressSearchResultType.Address,
                            Detail = addressBookEntry.Subtitle,
                            Name = addressBookEntry.Title,
                            Data = addressBookEntry,
                            Location = addressBookEntry.Address.Location
                        });
                    }
                }
            }

            if (results != null)
            {


                foreach (var addressSearchResult in results)
                {
                    // Distance here is in miles, and every row is retyped as an address. These
                    // changes are made on the shared objects, so cached entries carry them too,
                    // while the ordered copy below leaves the cached list's order unchanged.
                    addressSearchResult.Distance = addressSearchResult.Location.DistanceToLocationMi(location);
                    addressSearchResult.Type = AddressSearchResultType.Address;
                }

                results = results.OrderBy(r => r.Distance).ToList();
            }


            return results;
        }

        /// <summary>
        /// With a last location, recomputes Distance in metres for results that have a Location and
        /// puts those within 500 m first, nearest first, followed by the rest ordered by
        /// Description. Example: distances 40, 120, 0 and 900 give 40, 120, then the 0 and 900 rows
        /// by Description. Rows without a Location keep whatever Distance they already had.
        /// </summary>
        private void SortSearchResults(List<AddressSearchResult> results)
        {
            if (this.lastLocation != null)
            {
                results.ForEach((r) =>
                {
                    if (r.Location != null)
                    {
                        r.Distance = r.Location.DistanceToLocationMetres(this.lastLocation);
                    }
                });

                const int distanceThresholdMetres = 500;
                List<AddressSearchResult> resultsWithLessThanThreshold =
                    results.FindAll(r => r.Distance > 0 && r.Distance <= distanceThresholdMetres);
                List<AddressSearchResult> resultsWithMoreThanThreshold =
                    results.FindAll(r => r.Distance == 0 || r.Distance > distanceThresholdMetres);

                // Clears and refills the caller's list in place, because DoSearch returns that
                // same instance.
                results.Clear();
                results.AddRange(resultsWithLessThanThreshold.OrderBy(r => r.Distance));
                results.AddRange(resultsWithMoreThanThreshold.OrderBy(r => r.Description));

                return;
            }

            // Without a location, orders by Type, then Description descending, then Distance.
            var sortedResults = results.OrderBy(r => r.Type).ThenByDescending(r => r.Description).ThenBy(r => r.Distance).ToList();
            results.Clear();
            results.AddRange(sortedResults);
        }

        /// <summary>
        /// Prepends airports whose IATA code or name contains any word of the search term.
        /// </summary>
        private void BlendAirportInSearch(List<AddressSearchResult> results, string searchTerm, bool isPickup)
        {
            if (this.airportsCache == null)
            {
                return;
            }

            // Tokens equal to these words, compared case-sensitively, and blank tokens from
            // repeated spaces are skipped; e.g. "LHR airport" matches on "LHR" alone.
            string[] ignore = { "airport", "terminal" };
            var terms = searchTerm.Split(' ');
            var blend = new List<Airport>();
            foreach (var term in terms)
            {
                if (!ignore.Contains(term) && !string.IsNullOrWhiteSpace(term))
                {
                    foreach (var matchedAirport in this.airportsCache.FindAll(a => CheckAirportsForSearchTerm(a, term)))
                    {
                        // An airport matched by several tokens is added only once.
                        if (!blend.Contains(matchedAirport))
                        {
                            blend.Add(matchedAirport);
                        }
                    }
                }
            }


            // Existing results are set aside and re-added after the airport rows so airports come
            // first.
            AddressSearchResult[] savedResults = new AddressSearchResult[results.Count];
            results.CopyTo(savedResults);
            results.Clear();

            foreach (var airport in blend)
            {
                // Pickups get one row per airport; drop-offs get one row per terminal, or one
                // plain row when the airport lists no terminals.
                if (isPickup)
                {
                    results.Add(new AddressSearchResult
                    {
                        Description = airport.FullName,
                        Source = AddressSearchResultSource.Airport,
                        Data = airport,
                        Type = AddressSearchResultType.Airport
                    });
                }
                else
                {
                    if (airport.Terminals.Count > 0)
                    {
                        foreach (var terminal in airport.Terminals)
                        {
                            airport.SelectedTerminal = terminal.Name;
                            results.Add(new AddressSearchResult
                            {
                                Description = airport.FullName + " Terminal " + terminal.Name,
                                Source = AddressSearchResultSource.Airport,
                                Data = airport,
                                Type = AddressSearchResultType.Airport
                            });
                        }
                    }
                    else
                    {
                        results.Add(new AddressSearchResult
                        {
                            Description = airport.FullName,
                            Source = AddressSearchResultSource.Airport,
                            Data = airport,
                            Type = AddressSearchResultType.Airport
                        });
                    }
                }
            }

            results.AddRange(savedResults);
        }


        /// <summary>
        /// Appends rows from the most recent nearby-cache entry, whatever location it was for,
        /// whose Description contains the whole search term ignoring case; the appended rows are
        /// the cached objects themselves.
        /// </summary>
        private void BlendNearbyResultsInSearch(List<AddressSearchResult> results, string searchTerm)
        {
            if (this.nearbyResultsCache == null || this.nearbyResultsCache.Count == 0)
            {
                return;
            }

            var blend = this.nearbyResultsCache.Last().Value;
            if (blend == null)
            {
                return;
            }

            foreach (var nearbyResult in blend)
            {
                if (CheckNearbyResultForSearchTerm(nearbyResult, searchTerm))
                {
                    results.Add(nearbyResult);
                }
            }
        }

        /// <summary>
        /// Case-insensitive substring match on the IATA code, then on the name.
        /// </summary>
        private bool CheckAirportsForSearchTerm(Airport airport, string searchTerm)
        {
            if (airport.IATA.IndexOf(searchTerm, StringComparison.OrdinalIgnoreCase) >= 0)
            {
                return true;
            }

            if (airport.Name.IndexOf(searchTerm, StringComparison.OrdinalIgnoreCase) >= 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Appends each matching saved address as a Passenger-sourced address row, with the book
        /// entry itself as Data.
        /// </summary>
        private void BlendClientAddressInSearch(List<AddressSearchResult> results, string searchTerm)
        {
            if (this.clientAddressCache == null)
            {
                return;
            }

            foreach (var matchedAddress in this.clientAddressCache.FindAll(a => CheckAddressForSearchTerm(a.Address, searchTerm)))
            {
                results.Add(new AddressSearchResult
                {
                    Description = matchedAddress.Address.Description,
                    Source = AddressSearchResultSource.Passenger,
                    Data = matchedAddress,
                    Type = AddressSearchResultType.Address
                });
            }
        }

        /// <summary>
        /// Walks backwards so RemoveAt does not shift entries still to be visited.
        /// </summary>
        private void FilterGoogleAirports(List<AddressSearchResult> results)
        {
            for (var i = results.Count - 1; i >= 0; --i)
            {
                var r = results[i];
                if (r.Tags != null && r.Source == AddressSearchResultSource.Google)
                {
                    if (r.Tags.Contains("airport") || r.Tags.Contains("transit_station"))
                    {
                        // Google airport or transit hits are dropped only when the list already
                        // holds a row from the airport cache.
                        if (results.Any(a => a.Source == AddressSearchResultSource.Airport))
                        {
                            results.RemoveAt(i);
                        }
                    }
                }
            }
        }

        private bool CheckNearbyResultForSearchTerm(AddressSearchResult addressSearchResult, string searchTerm)
        {
            if (addressSearchResult.Description.IndexOf(searchTerm, StringComparison.OrdinalIgnoreCase) >= 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Company name, description and nickname match on a case-insensitive substring, but
        /// AddressList matches only when one element equals the whole term, ignoring case.
        /// </summary>
        private bool CheckAddressForSearchTerm(DashboardModels.Address address, string searchTerm)
        {
            if (address.CompanyName.IndexOf(searchTerm, StringComparison.OrdinalIgnoreCase) >= 0)
            {
                return true;
            }

            if (address.Description.IndexOf(searchTerm, StringComparison.OrdinalIgnoreCase) >= 0)
            {
                return true;
            }

            if (address.Nickname.IndexOf(searchTerm, StringComparison.OrdinalIgnoreCase) >= 0)
            {
                return true;
            }

            if (address.AddressList.Contains(searchTerm, StringComparer.OrdinalIgnoreCase))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the cached book unless a refresh is forced, nothing is cached yet, or the dirty
        /// flag is set.
        /// </summary>
        public async Task<AddressResultsWrapper> GetClientAddressBook(bool updateCache = false)
        {
            if (!updateCache && this.clientAddressCache != null && !AddressBookCacheIsDirty)
            {
                return new AddressResultsWrapper {Success = true, Results = clientAddressCache};
            }

            List<AddressBookEntry> results = null;
            try
            {
                results = await addressClient.GetClientAddresses(authService);
                AddressBookCacheIsDirty = false;
            }
            catch (Exception ex)
            {
                Logger.AddException(ex, LogLevel.Error);
            }

            if (results != null)
            {
                // Only a non-null result is persisted and replaces the in-memory list; on failure
                // the previous list is kept but Success is false.
                cacheStorage.Save("addresses", results);
            }

            if (results == null)
            {
                return new AddressResultsWrapper {Success = false};
            }

            this.clientAddressCache = results;
            return new AddressResultsWrapper {Results = results, Success = true};
        }

        public async Task<DashboardModels.Address> Get(AddressSearchResultSource source, string id)
        {
            DashboardModels.Address address = null;
            try
            {
                address = await addressClient.Get(authService, source, id);
            }
            catch (Exception ex)
            {
                Logger.AddException(ex, LogLevel.Error);
            }

            return address;
        }

        /// <summary>
        /// Fetches another passenger's addresses on every call; the result is neither cached nor
        /// persisted.
        /// </summary>
        public async Task<AddressResultsWrapper> GetPassengerAddressBook(int id)
        {
            List<AddressBookEntry> results = null;
            try
            {
                results = await addressClient.GetPassengerAddresses(authService, id);
            }
            catch (Exception ex)
            {
                Logger.AddException(ex, LogLevel.Error);
            }

            if (results == null)
            {
                return new AddressResultsWrapper {Success = false};
            }

            return new AddressResultsWrapper {Results = results, Success = true};
        }

        public async Task<List<Airport>> GetAirports()
        {
            if (this.airportsCache != null)
            {
                return this.airportsCache;
            }

            List<Airport> results = null;
            try
            {
                results = await addressClient.GetAirports(authService);
            }
            catch (Exception ex)
            {
                Logger.AddException(ex, LogLevel.Error);
            }

            // Only a successful load is cached, so a failed one is retried on the next call.
            if (results != null)
            {
                this.airportsCache = results;
            }

            return results;
        }

        public async Task<DashboardModels.Address> ReverseGeocode(Location location)
        {
            KeyValuePair<Location, DashboardModels.Address> cacheResult = new KeyValuePair<Location, DashboardModels.Address>();
            if (geocodeCache.Count > 0)
            {
                // Matches on identical ToString output, so a nearby but not identical point misses
                // the cache.
                cacheResult = this.geocodeCache.FirstOrDefault(kvp =>
                    kvp.Key != null && kvp.Key.ToString() == location.ToString());
            }

            // With an empty cache or no match, cacheResult stays the default pair.
            if (!cacheResult.IsDefault())
            {
                return cacheResult.Value;
            }

            DashboardModels.Address address = null;
            try
            {
                address = await addressClient.ReverseGeocode(authService, location);
            }
            catch (Exception ex)
            {
                Logger.AddException(ex, LogLevel.Error);
            }

            // Failures and null results are not cached, so they are retried on the next call.
            if (address != null)
            {
                geocodeCache.Add(new KeyValuePair<Location, DashboardModels.Address>(location, address));
            }

            return address;
        }

        public async Task<List<Models.Route>> GetRoutes(List<Waypoint> waypoints)
        {
            // Not wrapped in a try block, so API errors reach the caller; each result is cast to
            // Models.Route.
            return (await addressClient.GetRoutes(authService, waypoints)).Select(r => (Models.Route) r).ToList();
        }
    }
}
