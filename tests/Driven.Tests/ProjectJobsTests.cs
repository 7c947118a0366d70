/*
 * Drives the running app end to end against a DashboardApi server started for each test, signed in
 * with the stored seed login. It walks the project pages: the projects list, the monthly schedule,
 * search, a project's bookings, one booking with refresh and tracking, the call popup, and
 * itinerary and invoice downloads shown in a PdfView. Each test gets its own AppHost and server
 * through StartSignedIn and may change the server's State, either before start or between steps,
 * to set up a case. Page models are found with Top, view and model work runs inside host.OnMain,
 * and asynchronous results are awaited with host.WaitUntil before asserting.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DashboardApi;
using DashboardModels;
using Driven.Controls;
using Driven.PageModels;
using Driven.Service;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace Driven.Tests
{
    /// <summary>
    /// The project jobs of a client allowed to see projects, from the app's start with
    /// the seed login stored, and the rules they rest on.
    /// </summary>
    public class ProjectJobsTests
    {
        [Fact]
        public void ProjectsListsActiveAndRecentProjectsByBooker()
        {
            using (var host = StartSignedIn())
            {
                var model = OpenProjects(host);
                host.OnMain(() =>
                {
                    // The seed data has one active project, grouped under a title built from its
                    // booker's name.
                    Assert.Equal("Sam Lee's projects", model.Projects.Single().Title);
                    Assert.Equal("Winter Conference", model.Projects[0].Single().ProjectName);
                    // Position 1 picks the recent list and PositionSelectedCommand is run after
                    // it, as OpenProject also does. The recent projects then arrive
                    // asynchronously, hence the wait.
                    model.ChangePosition.Execute(1);
                    model.PositionSelectedCommand.Execute(null);
                });
                host.WaitUntil(() => model.RecentProjects.Count > 0, "the recent projects load");
                host.OnMain(() =>
                {
                    var recent = model.RecentProjects.Single().Single();
                    Assert.Equal("December Roadshow", recent.ProjectName);
                    Assert.True(recent.IsCompleted);
                    // Once data has arrived, neither the no-data flag nor the no-network flag is
                    // set.
                    Assert.False(model.RecentProjectsNoData || model.RecentProjectsNoNetworkError);
                });
            }
        }

        [Fact]
        public void ScheduleShowsTheAgendaByMonthWithTodayMarkedAndOpensAProject()
        {
            using (var host = StartSignedIn())
            {
                var projects = OpenProjects(host);
                host.OnMain(() => projects.OpenCalendarViewCommand.Execute(null));
                // The schedule is pushed as a new modal, so it is looked up by type on top of the
                // stack once its month groups exist.
                host.WaitUntil(() => Top<ProjectsScheduleViewModel>()?.GroupedProjects.Count > 0, "the schedule loads");
                var schedule = host.OnMain(() => Top<ProjectsScheduleViewModel>());
                host.OnMain(() =>
                {
                    // Month groups are titled in the "Y" year-month format of the current culture,
                    // so today's month is found by formatting today the same way.
                    var month = schedule.GroupedProjects.First(g => g.Title == DateTime.Today.ToString("Y"));
                    var today = month.Single(d => d.IsToday);
                    // A two-day project gives one entry per day, labelled with day number and
                    // length. A total of 2 entries means the schedule holds only those two days.
                    Assert.Equal("Winter Conference (Day 1/2)", today.ProjectName);
                    Assert.Equal(2, schedule.GroupedProjects.Sum(g => g.Count));
                    // Opening a schedule entry opens its project, which is the seed project with
                    // id 1.
                    schedule.ViewProjectCommand.Execute(today);
                });
                host.WaitUntil(() => Top<ProjectViewModel>() != null, "the project opens");
                Assert.Equal(1, host.OnMain(() => Top<ProjectViewModel>().Project.ProjectId));
            }
        }

        [Fact]
        public void SearchFindsAProjectByPassengerAndOpensIt()
        {
            using (var host = StartSignedIn())
            {
                var projects = OpenProjects(host);
                host.OnMain(() => projects.SearchButtonCommand.Execute(null));
                host.WaitUntil(() => Top<ProjectsSearchModel>() != null, "the search opens");
                var search = host.OnMain(() => Top<ProjectsSearchModel>());
                // Setting SearchText alone starts the search. Results fill in asynchronously, so
                // the count is awaited.
                host.OnMain(() => search.SearchText = "Tom Baker");
                host.WaitUntil(() => search.Projects.Count == 1, "the project is found");
                host.OnMain(() => search.ViewProjectCommand.Execute(search.Projects[0]));
                host.WaitUntil(() => Top<ProjectViewModel>() != null, "the project opens");
                Assert.Equal("Winter Conference", host.OnMain(() => Top<ProjectViewModel>().Project.ProjectName));
            }
        }

        [Fact]
        public void ProjectShowsItsBookingsByMonthAndOpensOne()
        {
            using (var host = StartSignedIn())
            {
                var project = OpenProject(host, "Winter Conference");
                host.OnMain(() =>
                {
                    // Bookings are flattened across month groups in order, and the first group is
                    // titled with the current month.
                    var bookings = project.GroupedBookings.SelectMany(g => g).Select(b => b.Booking.ReservationId);
                    Assert.Equal(new[] { 5101, 5102 }, bookings);
                    Assert.Equal(DateTime.Today.ToString("Y"), project.GroupedBookings[0].Title);
                    // ShowInvoice is false for this active project, while the invoice test expects
                    // it true for a completed one.
                    Assert.False(project.ShowInvoice);
                    project.ViewBookingCommand.Execute(project.GroupedBookings[0][0]);
                });
                host.WaitUntil(() => Top<ProjectBookingViewModel>() != null, "the booking opens");
                host.OnMain(() =>
                {
                    var booking = Top<ProjectBookingViewModel>();
                    Assert.Equal("Winter Conference", booking.ProjectName);
                    Assert.Equal("Maria Lopez", booking.Booking.PassengerName);
                });
            }
        }

        [Fact]
        public void ProjectBookingShowsDetailsWarnsWhenOutOfDateRefreshesAndTracks()
        {
            using (var host = StartSignedIn())
            {
                var model = OpenBooking(host);
                host.OnMain(() =>
                {
                    Assert.True(model.Booking.ShowDetails);
                    Assert.True(model.TrackingEnabled);
                    Assert.False(model.ShowOutOfDateMessage);
                    model.ToggleShowAllPassengersCommand.Execute(null);
                    Assert.True(model.ShowAllPassengers);
                    model.ActionButtonToggleCommand.Execute(null);
                    Assert.True(model.ActionButtonsVisible);
                    // Pausing and resuming the activity through Instrumentation makes the booking
                    // show as out of date. The refresh below clears this again.
                    var instrumentation = new Android.App.Instrumentation();
                    instrumentation.CallActivityOnPause(host.Activity);
                    instrumentation.CallActivityOnResume(host.Activity);
                    Assert.True(model.ShowOutOfDateMessage);
                });

                // The server's state is changed after the page loaded, so the refresh can only
                // show the new driver by fetching again.
                host.Server.State.FindBooking(5101).Driver.Name = "Ann Other";
                // The server now says ShowDetails is false, yet the asserts after the refresh
                // still expect it true on the app's booking.
                host.Server.State.FindBooking(5101).ShowDetails = false;
                host.OnMain(() => model.RefreshCommand.Execute(null));
                host.WaitUntil(() => !model.IsRefreshing, "the booking refreshes");
                host.OnMain(() =>
                {
                    Assert.Equal("Ann Other", model.Booking.Driver.Name);
                    Assert.True(model.Booking.ShowDetails);
                    Assert.False(model.ShowOutOfDateMessage);
                });

                // A different base URL stops the next refresh from reaching the server. The test
                // only requires IsRefreshing to clear, so a failed refresh must still end.
                ApiConfiguration.BaseUrl = "http://127.0.0.1:9";
                host.OnMain(() => model.RefreshCommand.Execute(null));
                host.WaitUntil(() => !model.IsRefreshing, "a refresh without the network ends");
                // The server's URL is restored, without a trailing slash, before tracking, which
                // needs the server again.
                ApiConfiguration.BaseUrl = host.Server.BaseUrl.TrimEnd('/');
                host.OnMain(() => model.TrackCommand.Execute(null));
                host.WaitUntil(() => Top<TrackingPageModel>() != null, "the tracking page opens");
                // Tracking is confirmed from the server's log, read as an array snapshot on each
                // poll.
                host.WaitUntil(() => host.Server.State.LogLines.ToArray().Any(l => l.Contains("en route to booking 5101")), "the booking's tracking starts");
            }
        }

        [Fact]
        public void CallPopupCallsTheDriverPassengerAndOffice()
        {
            // Console output is captured because each dial shows up there as a line starting with
            // "[device] intent". The previous writer is put back in finally even when an assert
            // fails.
            var console = Console.Out;
            var device = new StringWriter();
            try
            {
                using (var host = StartSignedIn())
                {
                    var model = OpenBooking(host);
                    host.OnMain(() => model.CallCommand.Execute(null));
                    host.WaitUntil(() => PopupNavigation.Instance.PopupStack.Count == 1, "the call popup opens");
                    // Capture starts only after the popup is open, through a synchronized writer
                    // so that writes from any thread are kept whole.
                    Console.SetOut(TextWriter.Synchronized(device));
                    host.OnMain(() =>
                    {
                        // The popup's model is read from the single entry on the popup stack.
                        var popup = (ProjectCallPopupModel)PopupNavigation.Instance.PopupStack[0].BindingContext;
                        Assert.Equal(5101, popup.ProjectBooking.ReservationId);
                        popup.CallDriverCommand.Execute(null);
                        popup.CallPassengerCommand.Execute(null);
                        popup.CallOfficeCommand.Execute(null);
                        // Back closes the popup, which the wait below sees as an empty stack.
                        popup.BackButtonCommand.Execute(null);
                    });
                    host.WaitUntil(() => PopupNavigation.Instance.PopupStack.Count == 0, "the popup closes");
                }
            }
            finally
            {
                Console.SetOut(console);
            }
            // The last space-separated word of each intent line is its tel: URI, so three commands
            // give three URIs in the order they ran.
            var calls = device.ToString().Split('\n').Where(l => l.StartsWith("[device] intent")).Select(l => l.Trim().Split(' ').Last());
            Assert.Equal(new[] { "tel:+447700900501", "tel:+447700900601", "tel:+441632960000" }, calls);
        }

        [Fact]
        public void ItineraryIsDownloadedAndShownInThePdfView()
        {
            using (var host = StartSignedIn())
            {
                var booking = OpenBooking(host);
                host.OnMain(() => booking.ItineraryCommand.Execute(null));
                // The ?. covers the moment before the itinerary page exists, and FinishedLoading
                // turns true after the download.
                host.WaitUntil(() => Top<ItineraryViewModel>()?.FinishedLoading == true, "the itinerary downloads");
                AssertPdfShown(host, "itinerary-IT-1001-2.pdf");
            }
        }

        [Fact]
        public void InvoiceOfACompletedProjectIsDownloadedAndShownInThePdfView()
        {
            using (var host = StartSignedIn())
            {
                // The completed project is only in the recent list, so OpenProject switches to
                // that list first.
                var project = OpenProject(host, "December Roadshow", recent: true);
                host.OnMain(() =>
                {
                    Assert.True(project.ShowInvoice);
                    project.InvoiceCommand.Execute(null);
                });
                host.WaitUntil(() => Top<InvoiceViewModel>()?.FinishedLoading == true, "the invoice downloads");
                AssertPdfShown(host, "invoice-880055.pdf");
            }
        }

        [Fact]
        public void ProjectsAreGroupedByBookerAndTodayIsMarked()
        {
            // Two projects are added before the app starts, each reusing a seed booking and its
            // date, so the list has three booker groups.
            using (var host = StartSignedIn(state =>
            {
                AddProject(state, 3, "Spring Gala", true, "Jane Doe", 5001);
                AddProject(state, 4, "Board Away Day", false, "Alex Green", 5005);
            }))
            {
                var projects = OpenProjects(host);
                // The user's own projects come first as "My Projects", followed by the other
                // bookers' groups in this order.
                host.OnMain(() => Assert.Equal(new[] { "My Projects", "Alex Green's projects", "Sam Lee's projects" }, projects.Projects.Select(g => g.Title)));

                // On the schedule, only the first project on a day shows the day; today is marked.
                host.OnMain(() => projects.OpenCalendarViewCommand.Execute(null));
                // The schedule is opened from the projects page and found on top once its groups
                // have loaded.
                host.WaitUntil(() => Top<ProjectsScheduleViewModel>()?.GroupedProjects.Count > 0, "the schedule loads");
                var schedule = host.OnMain(() => Top<ProjectsScheduleViewModel>());
                host.OnMain(() =>
                {
                    var days = schedule.GroupedProjects.SelectMany(g => g).ToList();
                    var tomorrow = days.Where(d => d.Date == DateTime.Today.AddDays(1)).ToList();
                    // Tomorrow holds the second day of the two-day project and the one-day
                    // project, and only the first entry of the day shows its day of the week.
                    Assert.Equal(new[] { "Winter Conference (Day 2/2)", "Spring Gala (Day 1/1)" }, tomorrow.Select(d => d.ProjectName));
                    Assert.Equal(new[] { true, false }, tomorrow.Select(d => d.IsDayOfWeekVisible));
                    Assert.Equal(new[] { "Winter Conference (Day 1/2)" }, days.Where(d => d.IsToday).Select(d => d.ProjectName));
                    // In every month group, exactly the last entry has IsLast set.
                    Assert.All(schedule.GroupedProjects, g => Assert.Equal(new[] { g.Last() }, g.Where(d => d.IsLast)));
                });

                // With nothing today, a placeholder holds today's place and opens nothing.
                host.Server.State.FindBooking(5101).BookedFor = DateTime.Today.AddDays(2);
                // With the booking moved two days ahead on the server, a refresh leaves no real
                // entry on today.
                host.OnMain(() => schedule.RefreshCommand.Execute(null));
                host.WaitUntil(() => !schedule.IsRefreshing, "the schedule reloads");
                host.OnMain(() =>
                {
                    var today = schedule.GroupedProjects.SelectMany(g => g).Single(d => d.IsToday);
                    Assert.True(today.IsPlaceholderForToday);
                    Assert.Equal(DateTime.Today, today.Date);
                    // A placeholder opens nothing, so the same schedule model stays on top.
                    schedule.ViewProjectCommand.Execute(today);
                    Assert.Same(schedule, Top<ProjectsScheduleViewModel>());
                });
            }

            // A second app run starts from unchanged seed data, since the first run's server state
            // was altered.
            using (var host = StartSignedIn())
            {
                // In a project, today's booking is marked and each month's last booking is flagged.
                var project = OpenProject(host, "Winter Conference");
                host.OnMain(() =>
                {
                    var bookings = project.GroupedBookings.SelectMany(g => g).ToList();
                    // Only the first booking is today, both bookings show their day of the week,
                    // and each month group flags one last booking.
                    Assert.Equal(new[] { true, false }, bookings.Select(b => b.IsToday));
                    Assert.Equal(new[] { true, true }, bookings.Select(b => b.IsDayOfWeekVisible));
                    Assert.Equal(project.GroupedBookings.Count, bookings.Count(b => b.IsLast));
                });
            }
        }

        [Fact]
        public void SearchMatchesProjectNameLocationOrPassengerIgnoringCase()
        {
            using (var host = StartSignedIn(state =>
            {
                AddProject(state, 3, "Spring Gala", true, "Jane Doe", 5001);
                // The added project's booking gets a location, so matching by location can be
                // checked.
                state.FindBooking(5001).LocationName = "Edinburgh";
            }))
            {
                var projects = OpenProjects(host);
                host.OnMain(() => projects.SearchButtonCommand.Execute(null));
                host.WaitUntil(() => Top<ProjectsSearchModel>() != null, "the search opens");
                var search = host.OnMain(() => Top<ProjectsSearchModel>());
                // The list loaded above is cached, so each search answers at once.
                Func<string, string[]> find = text => host.OnMain(() =>
                {
                    // Each call sets the text and reads the results at once inside the same
                    // OnMain.
                    search.SearchText = text;
                    return search.Projects.Select(p => p.ProjectName).ToArray();
                });
                // Matching ignores case and covers project name, location and passenger. A term
                // that fits both projects returns them in list order, and the recent project's
                // name finds nothing.
                Assert.Equal(new[] { "Winter Conference" }, find("WINTER"));
                Assert.Equal(new[] { "Spring Gala" }, find("edinburgh"));
                Assert.Equal(new[] { "Winter Conference" }, find("maria"));
                Assert.Equal(new[] { "Winter Conference", "Spring Gala" }, find("o"));
                Assert.Empty(find("Roadshow"));
                // A non-empty search runs first, so the empty query is checked against a filled
                // list: clearing the text empties the results rather than listing everything.
                find("o");
                Assert.Empty(find(""));
            }
        }

        [Fact]
        public void AFailedDownloadIsReportedAndShowsNoPdf()
        {
            using (var host = StartSignedIn())
            {
                var booking = OpenBooking(host);
                // With the project's itineraries removed on the server, the itinerary download
                // fails.
                host.Server.State.Projects.Single(p => p.ProjectId == 1).Itineraries.Clear();
                host.OnMain(() => booking.ItineraryCommand.Execute(null));
                // The failure shows up as an alert with this exact message, recorded on
                // FormsAppCompatActivity.Alerts.
                host.WaitUntil(() => FormsAppCompatActivity.Alerts.Any(a => a.Message == "There was an error downloading your file, please try again"), "the failure is reported");
                host.OnMain(() =>
                {
                    // After the failure the page is not marked loaded and has no file to show.
                    Assert.False(Top<ItineraryViewModel>().FinishedLoading);
                    Assert.Null(Top<ItineraryViewModel>().PdfUri);
                });
            }
        }

        /// <summary>
        /// Starts the app as a returning user whose seed login is stored, after the arrangement of
        /// the server's state, and waits until the menu offers projects.
        /// </summary>
        private static AppHost StartSignedIn(Action<State> arrange = null)
        {
            // Each test starts its own server, so State changes never reach another test.
            var server = DashboardApi.Server.Start(0);
            // arrange runs before the app starts, so the first data the app loads already reflects
            // it.
            arrange?.Invoke(server.State);
            var host = AppHost.StartReturning(AppHost.Email, server: server);
            // The menu is reached through the master NavigationPage's root page. Any step may be
            // null while the app is starting, and GetValueOrDefault turns that into false so
            // polling continues.
            host.WaitUntil(() => (((App.MainNavigationContainer?.Master as NavigationPage)?.RootPage?.BindingContext as MenuModel)?.PageNames.Contains("Manage Projects")).GetValueOrDefault(), "the menu offers projects");
            return host;
        }

        private static ProjectsModel OpenProjects(AppHost host)
        {
            // Projects are opened as a user would, by choosing the menu's page name.
            host.OnMain(() => ((MenuModel)((NavigationPage)App.MainNavigationContainer.Master).RootPage.BindingContext).MenuItemSelectedCommand.Execute("Manage Projects"));
            // Waiting for at least one active group also covers the page being pushed.
            host.WaitUntil(() => Top<ProjectsModel>()?.Projects.Count > 0, "the active projects load");
            return host.OnMain(() => Top<ProjectsModel>());
        }

        private static ProjectViewModel OpenProject(AppHost host, string name, bool recent = false)
        {
            var projects = OpenProjects(host);
            if (recent)
            {
                host.OnMain(() => { projects.ChangePosition.Execute(1); projects.PositionSelectedCommand.Execute(null); });
                host.WaitUntil(() => projects.RecentProjects.Count > 0, "the recent projects load");
            }
            // The project is picked by name from the active or the recent groups. Single fails the
            // test if the name is missing or appears twice.
            host.OnMain(() => projects.ViewProjectCommand.Execute((recent ? projects.RecentProjects : projects.Projects).SelectMany(g => g).Single(p => p.ProjectName == name)));
            host.WaitUntil(() => Top<ProjectViewModel>()?.GroupedBookings.Count > 0, "the project opens");
            return host.OnMain(() => Top<ProjectViewModel>());
        }

        private static ProjectBookingViewModel OpenBooking(AppHost host)
        {
            var project = OpenProject(host, "Winter Conference");
            // The first booking of the first month group is the one opened.
            host.OnMain(() => project.ViewBookingCommand.Execute(project.GroupedBookings[0][0]));
            host.WaitUntil(() => Top<ProjectBookingViewModel>() != null, "the booking opens");
            return host.OnMain(() => Top<ProjectBookingViewModel>());
        }

        /// <summary>The model of the page on top of the modal stack.</summary>
        private static T Top<T>() where T : class
        {
            // Pages open as modals wrapped in a NavigationPage. If the top is not one, or its
            // model is another type, null comes back, and callers poll on that.
            var top = Application.Current.MainPage.Navigation.ModalStack.LastOrDefault() as NavigationPage;
            return top?.CurrentPage.BindingContext as T;
        }

        /// <summary>The document page on top shows the downloaded file in its PdfView.</summary>
        private static void AssertPdfShown(AppHost host, string fileName)
        {
            host.OnMain(() =>
            {
                var page = ((NavigationPage)Application.Current.MainPage.Navigation.ModalStack.Last()).CurrentPage;
                // dynamic lets one helper read PdfUri and DownloadProgress from both the itinerary
                // and the invoice models.
                dynamic model = page.BindingContext;
                string file = model.PdfUri;
                Assert.Equal(fileName, Path.GetFileName(file));
                // The file must exist on disk and begin with the PDF header.
                Assert.StartsWith("%PDF", File.ReadAllText(file));
                Assert.Equal(1.0, (double)model.DownloadProgress);
                // The PdfView named WebView must point at that same local file.
                Assert.Equal(file, page.FindByName<PdfView>("WebView").Uri);
            });
        }

        private static void AddProject(State state, int id, string name, bool isMe, string booker, int reservationId)
        {
            // The project's start and end dates come from the reused booking's date, so the
            // schedule places it on that day.
            var when = state.FindBooking(reservationId).BookedFor.Date;
            state.Projects.Add(new Project
            {
                ProjectId = id, ProjectName = name, IsMe = isMe, BookerName = booker, StartDate = when, EndDate = when,
                Bookings = new List<ProjectBooking> { new ProjectBooking { ReservationId = reservationId } },
                Itineraries = new List<Itinerary>(), Invoices = new List<Invoice>()
            });
            // The project id is added to the seed account's list so that user can see it.
            state.Accounts.Single(a => a.Email == "jane.doe@example.com").ProjectIds.Add(id);
        }
    }
}
