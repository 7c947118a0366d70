/*
 * Checks the model types' conversion operators and small helpers without starting the app. It
 * covers Address and Waypoint round trips through their save forms, how a waypoint builds its
 * description, JoinAndTrim on a string list, and the short JSON names of the version check
 * response.
 */
using System.Collections.Generic;
using DashboardModels;
using Newtonsoft.Json;
using Xunit;

namespace Driven.Tests
{
    public class ModelRulesTests
    {
        [Fact]
        public void AddressAndAddressSaveConvertBothWaysAndNullStaysNull()
        {
            var lines = new List<string> { "1 Main Street", "Soho" };
            var address = new Address { Id = 7, Nickname = "Office", AddressList = lines, City = "London", PostOrZip = "W1", Location = new Location(51.5m, -0.1m) };

            // Casting to AddressSave and back keeps the same list instance, and the description
            // comes from the list's first line, as the asserts below show.
            var save = (AddressSave)address;
            var back = (Address)save;

            Assert.Equal(7, back.Id);
            Assert.Equal("Office", back.Nickname);
            Assert.Same(lines, back.AddressList);
            Assert.Equal("1 Main Street", back.Description);
            Assert.Equal(51.5m, back.Location.Latitude);
            // A null on either side of the cast gives null rather than throwing.
            Assert.Null((AddressSave)(Address)null);
            Assert.Null((Address)(AddressSave)null);
        }

        [Fact]
        public void WaypointRoundTripKeepsTheStopButDropsMeetingPoint()
        {
            var waypoint = new Waypoint { SequenceNo = 2, IsPickup = true, Type = WaypointType.Address, Description = "Heathrow", Address = new Address { AddressList = new List<string> { "T5" } } };

            var save = (WaypointSave)waypoint;
            // MeetingPointId exists only on the save form, so after the trip back through Waypoint
            // it reads 0 and is not kept.
            save.MeetingPointId = 4;
            var back = (Waypoint)save;

            Assert.Equal(2, back.SequenceNo);
            Assert.True(back.IsPickup);
            Assert.Equal(WaypointType.Address, back.Type);
            Assert.Equal("T5", back.Address.Description);
            Assert.Equal(0, ((WaypointSave)back).MeetingPointId);
        }

        [Fact]
        public void WaypointDescriptionShowsTheAirportTheStopIsAt()
        {
            var flight = new Flight { CarrierCode = "BA", FlightNumber = "1040", ArrivalAirport = "LHR", DepartureAirport = "EDI" };

            // With a flight, the description is carrier, number, " x " and then the arrival
            // airport for a pickup or the departure airport otherwise. An airport gives its name
            // and terminal, and nothing set gives an empty string.
            Assert.Equal("BA1040 x LHR", new Waypoint { Flight = flight, IsPickup = true }.NewDescription);
            Assert.Equal("BA1040 x EDI", new Waypoint { Flight = flight }.NewDescription);
            Assert.Equal("Heathrow Terminal 5", new Waypoint { Airport = new Airport { FullName = "Heathrow", SelectedTerminal = "5" } }.NewDescription);
            Assert.Equal(string.Empty, new Waypoint().NewDescription);
        }

        [Fact]
        public void JoinAndTrimSkipsEmptyEntriesAndTrimsTheRest()
        {
            // Empty and null entries are dropped before joining and the rest are trimmed, so four
            // entries give two.
            Assert.Equal("a, b", new List<string> { " a", "", null, "b " }.JoinAndTrim(", "));
            Assert.Equal("", new List<string>().JoinAndTrim(", "));
        }

        [Fact]
        public void VersionCheckResponseUsesTheServersShortNames()
        {
            // The server sends v and mv, and serializing writes mv back out, so the short names
            // hold in both directions.
            var response = JsonConvert.DeserializeObject<VersionCheckResponse>("{\"v\":\"2.1\",\"mv\":\"1.5\"}");

            Assert.Equal("2.1", response.LatestVersion);
            Assert.Equal("1.5", response.MustUpdateToVersion);
            Assert.Contains("\"mv\":\"1.5\"", JsonConvert.SerializeObject(response));
        }
    }
}
