// Part of the booking-server stand-in (DashboardApi): the server's state in memory, loaded from the seed JSON, and the shared calculations.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using DashboardModels;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DashboardApi
{
    public class Settings
    {
        public string LatestVersion = "1.0.0";
        public string MustUpdateVersion = "1.0.0";
        public int AuthTokenMinutes = 43200;
        public int RefreshTokenMinutes = 60;
        public int MaxFailedLogins = 5;
        public int PageSize = 10;
        public double TrackingStepSeconds = 1;
        public double AverageSpeedKmh = 40;
        public double RoadFactor = 1.3;
        public decimal TaxRate = 20;
        public int CurrencyId = 826;
        public string CurrencyISO = "GBP";
        public string CurrencySymbol = "£";
        public int LocationId = 11;
        public string LocationName = "London";
        public bool UseNewTrackingAPI = true;
    }

    public class Account
    {
        public string Email;
        public string Password;
        public bool LockedOut;
        public int FailedLogins;
        public bool CanSeeProjects;
        public ClientProfile Profile;
        public List<ClientPassenger> Passengers = new List<ClientPassenger>();
        // Client, company and passenger entries; passenger entries carry the passenger's ClientContactId.
        public List<AddressBookEntry> Addresses = new List<AddressBookEntry>();
        public List<int> ProjectIds = new List<int>();
        public List<ClientDeviceDetails> Devices = new List<ClientDeviceDetails>();
        public List<string> SetupIntentSecrets = new List<string>();
    }

    public class Place
    {
        public string Id;
        public string Name;
        public List<string> Tags;
        public Address Address;
    }

    public class VehicleClass
    {
        public int Id;
        public string Name;
        public decimal BaseFare;
        public decimal PerKm;
        public decimal MinimumFare;
        public int PrebookMinutes;
        public bool PassengerCanBook = true;
    }

    public class Voucher
    {
        public string Code;
        public decimal DiscountPercent;
        public DateTime ValidFrom;
        public DateTime ValidTo;
    }

    public class DriverInfo
    {
        public int Id;
        public string Name;
        public string PhoneNumber;
        public string LicenseNumber;
        public string VehicleMake;
        public Vehicle Vehicle;
    }

    public class CorporateContact
    {
        public int ClientContactId;
        public string FirstName;
        public string SecondName;
        public string MobilePhoneNumber;
        public string Email;
    }

    public class CorporateAccount
    {
        public string AccountNumber;
        public string CompanyName;
        public int ClientId;
        public bool CanSeeProjects;
        public List<CorporateContact> Contacts = new List<CorporateContact>();
    }

    public class StoredBooking : FullBooking
    {
        public int DriverId { get; set; }
    }

    public class PendingRegistration
    {
        public string Guid;
        public string PhoneNumber;
        public string Pin;
        public bool Verified;
        public CorporateAccount Corporate;
        public CorporateContact Contact;
    }

    public class PasswordReset
    {
        public Guid Guid;
        public string Email;
        public DateTime Expires;
    }

    public class Seed
    {
        // Every date in the seed moves by the whole days between BaseDate and today, so "tomorrow" stays tomorrow.
        public DateTime BaseDate;
        public Settings Settings = new Settings();
        public List<Account> Accounts = new List<Account>();
        public List<CorporateAccount> CorporateAccounts = new List<CorporateAccount>();
        public List<Place> Places = new List<Place>();
        public List<Airport> Airports = new List<Airport>();
        public List<Flight> Flights = new List<Flight>();
        public List<VehicleClass> VehicleClasses = new List<VehicleClass>();
        public List<Voucher> Vouchers = new List<Voucher>();
        public List<DriverInfo> Drivers = new List<DriverInfo>();
        public List<StoredBooking> Bookings = new List<StoredBooking>();
        // Project.Bookings in the seed name only ReservationId, TeamId and SubTeamId; the rest comes from Bookings.
        public List<Project> Projects = new List<Project>();
    }

    public class State : Seed
    {
        public List<PendingRegistration> PendingRegistrations = new List<PendingRegistration>();
        public List<PasswordReset> PasswordResets = new List<PasswordReset>();
        public Dictionary<string, PricingResponse> Quotes = new Dictionary<string, PricingResponse>();
        // Booking id -> when the dispatch stand-in started moving its driver (first tracking connection).
        public Dictionary<int, DateTime> TrackingRuns = new Dictionary<int, DateTime>();
        // Cancelled by DropTracking: every open tracking connection is cut off, as a failing network would.
        [JsonIgnore]
        public CancellationTokenSource TrackingLine { get; private set; } = new CancellationTokenSource();
        public List<string> LogLines = new List<string>();

        [JsonIgnore]
        public SemaphoreSlim Gate { get; } = new SemaphoreSlim(1, 1);

        private static readonly Random random = new Random();

        public static State Load(string seedPath)
        {
            string text;
            string nextToAssembly = Path.Combine(Path.GetDirectoryName(typeof(State).Assembly.Location), "seed.json");
            if (seedPath != null)
            {
                text = File.ReadAllText(seedPath);
            }
            else if (File.Exists(nextToAssembly))
            {
                text = File.ReadAllText(nextToAssembly);
            }
            else
            {
                using (var reader = new StreamReader(typeof(State).Assembly.GetManifestResourceStream("DashboardApi.seed.json")))
                {
                    text = reader.ReadToEnd();
                }
            }

            var root = JObject.Parse(text);
            int days = (DateTime.Today - ((DateTime)root["BaseDate"]).Date).Days;
            foreach (var value in root.Descendants().OfType<JValue>().Where(v => v.Type == JTokenType.Date).ToList())
            {
                value.Value = ((DateTime)value.Value).AddDays(days);
            }
            return root.ToObject<State>();
        }

        public void DropTracking()
        {
            var line = TrackingLine;
            TrackingLine = new CancellationTokenSource();
            line.Cancel();
            Log("Tracking connections dropped");
        }

        public void Log(string line)
        {
            lock (LogLines)
            {
                LogLines.Add(line);
            }
            Console.WriteLine("[DashboardApi] " + line);
        }

        public Account FindAccount(string email)
        {
            return Accounts.FirstOrDefault(a => string.Equals(a.Email, email?.Trim(), StringComparison.OrdinalIgnoreCase));
        }

        public Account AccountByContact(int clientContactId)
        {
            return Accounts.FirstOrDefault(a => a.Profile.ClientContactId == clientContactId);
        }

        public StoredBooking FindBooking(int id)
        {
            return Bookings.FirstOrDefault(b => b.BookingId == id);
        }

        public int NextId(IEnumerable<int> ids)
        {
            return ids.DefaultIfEmpty(0).Max() + 1;
        }

        public static string RandomCode(int length, string alphabet = "ABCDEFGHJKLMNPQRSTUVWXYZ23456789")
        {
            lock (random)
            {
                return new string(Enumerable.Range(0, length).Select(i => alphabet[random.Next(alphabet.Length)]).ToArray());
            }
        }

        public static T Copy<T>(T value)
        {
            return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(value));
        }

        public static Location StopLocation(Waypoint w)
        {
            return w.Location ?? w.Address?.Location ?? w.Airport?.DefaultLocation ?? w.Flight?.ArrivalLocation;
        }

        public static Location StopLocation(WaypointSave w)
        {
            return w.Location ?? w.Address?.Location ?? w.Airport?.DefaultLocation ?? w.Flight?.ArrivalLocation;
        }

        // Road distance between consecutive stops: straight-line (haversine) distance times the road factor.
        public double RoadKm(Location from, Location to)
        {
            return from.DistanceToLocationKm(to) * Settings.RoadFactor;
        }

        public int DurationSeconds(double km)
        {
            return (int)Math.Round(km / Settings.AverageSpeedKmh * 3600);
        }

        public PricingDetail Price(VehicleClass vehicleClass, double km, string token)
        {
            decimal subTotal = Math.Round(Math.Max(vehicleClass.MinimumFare, vehicleClass.BaseFare + vehicleClass.PerKm * (decimal)km), 2);
            decimal tax = Math.Round(subTotal * Settings.TaxRate / 100, 2);
            return new PricingDetail
            {
                Id = vehicleClass.Id,
                PassengerCanBook = vehicleClass.PassengerCanBook,
                LocationId = Settings.LocationId,
                Route = km.ToString("0.0") + " km",
                VehicleClassId = vehicleClass.Id,
                VehicleClassName = vehicleClass.Name,
                SubTotal = subTotal,
                Tax = tax,
                TaxRate = Settings.TaxRate,
                Total = subTotal + tax,
                ShowTax = true,
                TaxDescription = "VAT",
                CurrencyID = Settings.CurrencyId,
                CurrencyISO = Settings.CurrencyISO,
                CurrencySymbol = Settings.CurrencySymbol,
                PrebookMinutes = vehicleClass.PrebookMinutes,
                LocalCurrencyISO = Settings.CurrencyISO,
                LocalCurrencySymbol = Settings.CurrencySymbol,
                LocalSubTotal = subTotal,
                LocalTaxRate = Settings.TaxRate,
                LocalTax = tax,
                LocalTotal = subTotal + tax,
                Token = token
            };
        }

        public Voucher FindVoucher(string code, DateTime when)
        {
            return Vouchers.FirstOrDefault(v => string.Equals(v.Code, code?.Trim(), StringComparison.OrdinalIgnoreCase)
                && when >= v.ValidFrom && when <= v.ValidTo);
        }

        public ProjectBooking BuildProjectBooking(ProjectBooking link)
        {
            var b = FindBooking(link.ReservationId);
            if (b == null)
            {
                return null;
            }
            return new ProjectBooking
            {
                ReservationId = b.BookingId,
                TeamId = link.TeamId,
                SubTeamId = link.SubTeamId,
                PickupDateTime = b.BookedFor,
                PassengerName = b.PassengerName,
                PassengerMobile = b.PassengerMobile,
                Location = b.LocationName,
                LocationId = b.LocationId,
                Country = "United Kingdom",
                Vehicle = b.Vehicle,
                Driver = b.Driver,
                ShowDetails = b.ShowDetails,
                Passengers = b.Passengers,
                UniqueCode = b.UniqueCode,
                Guid = b.Guid,
                SpecialInstructions = b.SpecialInstructions,
                Waypoints = b.Waypoints.Select(w => new ProjectWaypoint
                {
                    TransferId = w.ReservationTransferId,
                    SequenceNo = w.SequenceNo,
                    Heading = w.Airport?.Name ?? w.Address?.AddressList?.FirstOrDefault() ?? w.Description,
                    Detail = w.Description,
                    Type = w.Type,
                    HoldOffMins = w.HoldOffMinutes,
                    IsArrival = w.IsPickup && w.Flight != null,
                    AtTime = w.Time.ToString("HH:mm"),
                    MeetingPoint = w.Airport?.SelectedTerminal,
                    LinkedPassengers = w.LinkedPassengers
                }).ToList()
            };
        }

        // A copy of the project with its bookings filled in from the bookings held now.
        public Project BuildProject(Project project)
        {
            var copy = Copy(project);
            copy.Bookings = project.Bookings.Select(BuildProjectBooking).Where(b => b != null).ToList();
            return copy;
        }
    }
}
