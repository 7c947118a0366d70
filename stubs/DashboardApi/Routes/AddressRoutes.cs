// Part of the booking-server stand-in (DashboardApi): the address/* routes: address books, and search, lookup and routing over the places it holds.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DashboardModels;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ModelBinding;

namespace DashboardApi
{
    public class AddressController : ApiController
    {
        private const double NearbyMetres = 2000;
        private const int MaxResults = 10;

        public AddressController(State state) : base(state)
        {
        }

        // A guest has no address book, and the app asks for it on every nearby search. Unset company
        // names and nicknames come as "", which the app's search over the book expects.
        public List<AddressBookEntry> GetClientAddresses()
        {
            var entries = Account == null ? new List<AddressBookEntry>() : Account.Addresses.Where(a => a.Type != AddressBookEntryType.Passenger).ToList();
            entries.ForEach(a => { a.Address.CompanyName = a.Address.CompanyName ?? ""; a.Address.Nickname = a.Address.Nickname ?? ""; });
            return entries;
        }

        [Access(AccessLevel.Client)]
        public List<AddressBookEntry> GetPassengerAddresses(int id)
        {
            return Account.Addresses.Where(a => a.Type == AddressBookEntryType.Passenger && a.ClientContactId == id).ToList();
        }

        [Access(AccessLevel.Client)]
        public AddressBookEntry Save([FromBody] AddressBookEntry entry)
        {
            if (entry?.Address?.AddressList == null || entry.Address.AddressList.Count == 0)
            {
                return null;
            }
            bool forPassenger = entry.ClientContactId != 0 && entry.ClientContactId != Account.Profile.ClientContactId;
            if (forPassenger && Account.Passengers.All(p => p.ClientContactId != entry.ClientContactId))
            {
                return null;
            }
            var all = State.Accounts.SelectMany(a => a.Addresses).ToList();
            if (entry.AddressBookEntryId == 0 || Account.Addresses.All(a => a.AddressBookEntryId != entry.AddressBookEntryId))
            {
                entry.AddressBookEntryId = State.NextId(all.Select(a => a.AddressBookEntryId));
            }
            if (entry.Address.Id == 0)
            {
                entry.Address.Id = State.NextId(all.Select(a => a.Address.Id));
            }
            entry.AddressId = entry.Address.Id;
            entry.Type = forPassenger ? AddressBookEntryType.Passenger : AddressBookEntryType.Client;
            entry.ClientContactId = forPassenger ? entry.ClientContactId : Account.Profile.ClientContactId;
            if (!string.IsNullOrWhiteSpace(entry.Nickname))
            {
                entry.Address.Nickname = entry.Nickname;
            }
            Account.Addresses.RemoveAll(a => a.AddressBookEntryId == entry.AddressBookEntryId);
            Account.Addresses.Add(entry);
            State.Log($"Address book of {Account.Email}: saved {entry.Title} for {(forPassenger ? "passenger " + entry.ClientContactId : "the client")}");
            return entry;
        }

        [Access(AccessLevel.Client)]
        public List<AddressBookEntry> Forget([FromBody] ForgetAddressRequest request)
        {
            int removed = Account.Addresses.RemoveAll(a => a.AddressBookEntryId == request?.AddressBookEntryId);
            if (removed > 0)
            {
                State.Log($"Address book of {Account.Email}: forgot entry {request.AddressBookEntryId}");
            }
            return GetClientAddresses();
        }

        public List<AddressSearchResult> Search(string term, [FromBody(EmptyBodyBehavior = EmptyBodyBehavior.Allow)] Location location, decimal? lat, decimal? lon)
        {
            location = location ?? (lat.HasValue && lon.HasValue ? new Location(lat.Value, lon.Value) : null);
            var words = (term ?? "").ToLowerInvariant().Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
            {
                return new List<AddressSearchResult>();
            }
            var results = Candidates().Where(r => words.All(w => (r.Description + " " + string.Join(" ", r.Tags ?? new List<string>())).ToLowerInvariant().Contains(w))).ToList();
            if (location != null)
            {
                results.ForEach(r => r.Distance = r.Location.DistanceToLocationMetres(location));
                return results.OrderBy(r => r.Distance).Take(MaxResults).ToList();
            }
            return results.OrderBy(r => r.Name).Take(MaxResults).ToList();
        }

        public ActionResult<Address> Get(string source, string id)
        {
            Enum.TryParse(source, true, out AddressSearchResultSource from);
            Address address = null;
            if (from == AddressSearchResultSource.ClientSideAddressBookEntry)
            {
                address = Account?.Addresses.FirstOrDefault(a => a.AddressBookEntryId.ToString() == id)?.Address;
            }
            else if (from == AddressSearchResultSource.ClientSideAirport)
            {
                address = AirportAddress(State.Airports.FirstOrDefault(a => a.Id.ToString() == id || a.IATA == id));
            }
            else
            {
                address = Candidates().FirstOrDefault(r => r.Id == id)?.Data as Address;
            }
            return address == null ? NotFound() : address;
        }

        public List<Airport> GetAirports()
        {
            return State.Airports;
        }

        public List<AddressSearchResult> NearbySearch([FromBody(EmptyBodyBehavior = EmptyBodyBehavior.Allow)] Location location, decimal? lat, decimal? lon)
        {
            location = location ?? (lat.HasValue && lon.HasValue ? new Location(lat.Value, lon.Value) : null);
            if (location == null)
            {
                return new List<AddressSearchResult>();
            }
            var results = Candidates().ToList();
            results.ForEach(r => r.Distance = r.Location.DistanceToLocationMetres(location));
            return results.Where(r => r.Distance <= NearbyMetres).OrderBy(r => r.Distance).Take(MaxResults).ToList();
        }

        public ActionResult<Address> ReverseGeocode([FromBody(EmptyBodyBehavior = EmptyBodyBehavior.Allow)] Location location, decimal? lat, decimal? lon)
        {
            location = location ?? (lat.HasValue && lon.HasValue ? new Location(lat.Value, lon.Value) : null);
            if (location == null)
            {
                return NotFound();
            }
            var nearest = State.Places.OrderBy(p => p.Address.Location.DistanceToLocationMetres(location)).FirstOrDefault();
            return nearest == null ? NotFound() : State.Copy(nearest.Address);
        }

        // The shortest and the quickest way through the stops, in order.
        public List<Route> GetRoutes([FromBody] List<Waypoint> waypoints)
        {
            var stops = (waypoints ?? new List<Waypoint>()).OrderBy(w => w.SequenceNo).Select(State.StopLocation).Where(l => l != null && l.HasCoordinates).ToList();
            if (stops.Count < 2)
            {
                return new List<Route>();
            }
            double km = 0;
            for (int i = 1; i < stops.Count; i++)
            {
                km += State.RoadKm(stops[i - 1], stops[i]);
            }
            string polyline = EncodePolyline(stops);
            string description = $"{stops.Count} stops";
            return new List<Route>
            {
                new Route { Type = RouteType.Shortest, Description = "Shortest, " + description, DistanceMetres = (int)(km * 1000), DurationSeconds = State.DurationSeconds(km), Polyline = polyline },
                new Route { Type = RouteType.Quickest, Description = "Quickest, " + description, DistanceMetres = (int)(km * 1150), DurationSeconds = (int)(State.DurationSeconds(km * 1.15) / 1.3), Polyline = polyline }
            };
        }

        // Every place and airport as a search result; Data holds its address.
        private IEnumerable<AddressSearchResult> Candidates()
        {
            foreach (var place in State.Places)
            {
                var lines = place.Address.AddressList.Concat(new[] { place.Address.City, place.Address.PostOrZip }).Where(s => !string.IsNullOrEmpty(s)).Distinct().ToList();
                yield return new AddressSearchResult
                {
                    Id = place.Id,
                    Name = place.Name,
                    Detail = string.Join(", ", lines.Where(l => l != place.Name)),
                    Description = string.Join(", ", lines.Prepend(place.Name).Distinct()),
                    Source = AddressSearchResultSource.Google,
                    Type = AddressSearchResultType.Address,
                    Location = place.Address.Location,
                    Tags = place.Tags ?? new List<string>(),
                    Data = State.Copy(place.Address)
                };
            }
            foreach (var airport in State.Airports)
            {
                yield return new AddressSearchResult
                {
                    Id = "airport-" + airport.Id,
                    Name = airport.FullName,
                    Detail = airport.LocationName,
                    Description = $"{airport.FullName} ({airport.IATA}), {airport.LocationName}",
                    Source = AddressSearchResultSource.Google,
                    Type = AddressSearchResultType.Airport,
                    Location = airport.DefaultLocation,
                    Tags = new List<string> { "airport" },
                    Data = AirportAddress(airport)
                };
            }
        }

        private static Address AirportAddress(Airport airport)
        {
            if (airport == null)
            {
                return null;
            }
            return new Address
            {
                CompanyName = airport.FullName,
                AddressList = new List<string> { airport.FullName },
                City = airport.LocationName,
                CountryId = airport.CountryId,
                Country = airport.CountryIso,
                Location = airport.DefaultLocation,
                IsWellKnownAddress = true
            };
        }

        // Google's encoded polyline format.
        private static string EncodePolyline(List<Location> points)
        {
            var sb = new StringBuilder();
            long lastLat = 0, lastLng = 0;
            void Encode(long v)
            {
                v = v < 0 ? ~(v << 1) : v << 1;
                while (v >= 0x20)
                {
                    sb.Append((char)((0x20 | (v & 0x1f)) + 63));
                    v >>= 5;
                }
                sb.Append((char)(v + 63));
            }
            foreach (var p in points)
            {
                long lat = (long)Math.Round(p.Latitude * 100000m), lng = (long)Math.Round(p.Longitude * 100000m);
                Encode(lat - lastLat);
                Encode(lng - lastLng);
                lastLat = lat;
                lastLng = lng;
            }
            return sb.ToString();
        }
    }
}
