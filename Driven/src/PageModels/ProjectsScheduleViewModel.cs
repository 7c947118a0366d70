/*
 * Builds the month-grouped schedule list of project days that the view binds to, and keeps it
 * scrolled to today. The constructor wires the commands and starts a background load through
 * UpdateScheduleView. That method fetches the active projects and turns each project into one
 * entry per distinct pickup date. It makes sure today has an entry, adding a placeholder if none
 * exists, then sorts the entries by date, groups them by month and replaces GroupedProjects. The
 * projects field filled by the load is what ViewProjectCommand searches, and todaysItem is the
 * target ScrollToToday moves to.
 */
using DashboardModels;
using Driven.Models;
using Driven.Service;
using FreshMvvm;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace Driven.PageModels
{
    public class ProjectsScheduleViewModel : FreshBasePageModel
    {
        private bool isRefreshing;

        /// <summary>
        /// Manages if the list is being refreshed or not.
        /// </summary>
        public bool IsRefreshing
        {
            get => isRefreshing;
            set
            {
                isRefreshing = value;
                RaisePropertyChanged(nameof(IsRefreshing));
            }
        }

        private ObservableCollection<ProjectScheduleGroup> groupedProjects;
        /// <summary>
        /// A list of projects to be bound to the view.
        /// </summary>
        public ObservableCollection<ProjectScheduleGroup> GroupedProjects
        {
            get => groupedProjects;
            set
            {
                groupedProjects = value;
                RaisePropertyChanged(nameof(GroupedProjects));
            }
        }

        private bool noData;
        /// <summary>
        /// Use if we have no bookings.
        /// </summary>
        public bool NoData
        {
            get => noData;
            set
            {
                noData = value;
                RaisePropertyChanged(nameof(NoData));
            }
        }

        private bool noNetwork;
        /// <summary>
        /// Manages when we are showing the "No Network" warning
        /// </summary>
        public bool NoNetwork
        {
            get => noNetwork;
            set
            {
                noNetwork = value;
                RaisePropertyChanged(nameof(NoNetwork));
            }
        }

        /// <summary>
        /// The command for when we click on an entry.
        /// </summary>
        public ICommand ViewProjectCommand { get; protected set; }

        /// <summary>
        /// The command for when we click on the search button.
        /// </summary>
        public ICommand SearchButtonCommand { get; protected set; }

        /// <summary>
        /// The command for when we click on the back button.
        /// </summary>
        public ICommand BackButtonCommand { get; protected set; }
        
        /// <summary>
        /// The request to scroll to today.
        /// </summary>
        public Behaviours.MoveToListViewItemRequest MoveToListViewItemRequest { get; } = new Behaviours.MoveToListViewItemRequest();
        
        /// <summary>
        /// Does nothing until a load has set todaysItem, so calls made before data arrives are
        /// ignored.
        /// </summary>
        public ICommand ScrollToToday { get; protected set; }

        /// <summary>
        /// Sets IsRefreshing around the reload and passes true so the booking service is asked to
        /// clear its cache.
        /// </summary>
        public ICommand RefreshCommand { get; protected set; }

        private IBooking bookingService;

        private Random rnd = new Random();

        /// <summary>
        /// Read by ViewProjectCommand's can-execute predicate while a project page is being pushed.
        /// </summary>
        bool openingProject = false;

        public ProjectsScheduleViewModel(IBooking bookingService)
        {
            // save the IBooking.
            this.bookingService = bookingService;

            GroupedProjects = new ObservableCollection<ProjectScheduleGroup>();

            ViewProjectCommand = new Command<ProjectScheduleDisplaySummary>(async (projectScheduleDisplaySummary) =>
            {
                // The today placeholder has no ProjectId behind it, so tapping it opens nothing.
                if (projectScheduleDisplaySummary.IsPlaceholderForToday)
                {
                    return;
                }

                openingProject = true;

                // Looks up the full Project by ProjectId in the list loaded by UpdateScheduleView
                // and passes it as init data to the resolved ProjectViewModel.
                var projectPage = FreshPageModelResolver.ResolvePageModel<ProjectViewModel>(projects.Find(p => p.ProjectId == projectScheduleDisplaySummary.ProjectId));

                // push the new one.
                await App.MainNavigationContainer.PushPage(projectPage, true, true);

                // Cleared only after the push has been awaited, so the flag covers the whole
                // navigation.
                openingProject = false;
            }, x => !openingProject);

            SearchButtonCommand = new Command(async () =>
            {
                var searchPage = FreshPageModelResolver.ResolvePageModel<ProjectsSearchModel>();
                await App.MainNavigationContainer.PushPage(searchPage, true, true);
            });

            BackButtonCommand = new Command(() =>
            {
                App.MainNavigationContainer.PopPage(true, false);
            });

            ScrollToToday = new Command(() =>
            {
                if (todaysItem == null)
                {
                    return;
                }

                MoveToListViewItemRequest?.MoveToListViewItem(todaysItem);
            });

            RefreshCommand = new Command(async () =>
            {
                IsRefreshing = true;
                await UpdateScheduleView(true);
                IsRefreshing = false;
            });

            // Subscribed to the collection created above, so clearing or filling it requests a
            // scroll to today.
            GroupedProjects.CollectionChanged += GroupedProjects_CollectionChanged;            

            // Runs the first load on the thread pool so the constructor returns without waiting
            // for the network.
            Task.Run(async () =>
            {
                await UpdateScheduleView();
            });
        }

        void GroupedProjects_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            ScrollToToday.Execute(null);
        }

        protected override void ViewIsAppearing(object sender, EventArgs e)
        {
            base.ViewIsAppearing(sender, e);
            ScrollToToday.Execute(null);
        }

        List<Project> projects;
        ProjectScheduleDisplaySummary todaysItem;

        private async Task UpdateScheduleView(bool clearCache = false)
        {
            // Resets the flags and today's entry so every load, including a refresh, starts from
            // an empty list.
            NoNetwork = false;
            NoData = false;
            GroupedProjects.Clear();
            todaysItem = null;

            try
            {
                projects = await bookingService.RetrieveActiveProjects(clearCache);
            }
            catch (Exception)
            {
                // Any exception from the service counts as a network failure, which keeps NoData
                // false below.
                NoNetwork = true;
            }

            if (projects == null || projects.Count == 0)
            {
                if (NoNetwork == false)
                {
                    NoData = true;
                }
            }

            if (projects == null || projects.Count == 0)
            {
                return;
            }

            // Processing projects in start order decides which entry on a shared date is seen
            // first by the day-of-week check and the today check.
            projects = projects.OrderBy(p => p.StartDate).ToList();
            // get a cumulative list of all project_bookings.

            var flattenedList = new List<ProjectScheduleDisplaySummary>();

            foreach (var project in projects)
            {
                if (project.Bookings == null)
                {
                    continue;
                }

                if (project.Bookings.Count == 0)
                {
                    continue;
                }

                // Get a list of dates
                var dates = project.Bookings.FindAll(b => b.PickupDateTime.HasValue)
                    .Select(b => b.PickupDateTime.Value.Date).Distinct()
                    .Select(d => d.Date).OrderBy(d => d.Date).ToList();

                // Counts 1 to dates.Count for this project only; bookings without a pickup time
                // add no dates.
                var dayNumber = 1;

                foreach (var date in dates)
                {
                    bool isDayOfWeekVisible = false;
                    // Only the first entry for a calendar date shows the day of week. For example,
                    // if projects A and B both have a pickup on the 3rd and A starts earlier, only
                    // A's entry gets IsDayOfWeekVisible.
                    if (flattenedList.FirstOrDefault(g => g.Date == date.Date) == null)
                    {
                        isDayOfWeekVisible = true;
                    }

                    // A project with pickups on two distinct days gives "Day 1/2" and then "Day
                    // 2/2".
                    var dayOfDays = $"Day {dayNumber}/{dates.Count}";

                    var projectName = project.ProjectName;

                    // Names longer than 17 characters keep their first 17 and gain "...", so a
                    // 20-character name shows as 17 characters plus the ellipsis.
                    if (project.ProjectName.Length > 17)
                    {
                        projectName = project.ProjectName.Substring(0, 17) + "...";
                    }

                    // StartDate and EndDate are the first and last pickup dates, not the project's
                    // own StartDate. Locations are taken from every booking, including those
                    // without a pickup time.
                    var displayObject = new ProjectScheduleDisplaySummary()
                    {
                        ProjectName = $"{projectName} ({dayOfDays})",
                        Booker = project.BookerName,
                        DayCount = dates.Count,
                        DayNumber = dayNumber,
                        StartDate = dates.First(),
                        EndDate = dates.Last(),
                        Date = date,
                        Locations = project.Bookings.Select(b => b.Location).Distinct().ToList(),
                        Colour = project.Colour,
                        ProjectId = project.ProjectId,
                        IsDayOfWeekVisible = isDayOfWeekVisible,
                        IsAnotherBroker = project.IsMe == false,
                        IsToday = DateTime.Now.Date == date.Date,
                        Status = (ProjectStatus)project.Status
                    };

                    // Keeps the first matching entry in project start order as the scroll target
                    // when several projects have a pickup today.
                    if (todaysItem == null)
                    {
                        if (date.Date == DateTime.Now.Date)
                        {
                            todaysItem = displayObject;
                        }
                    }
                    

                    flattenedList.Add(displayObject);
                    dayNumber++;
                }
            }

            // If we couldnt find a day that is today.
            // create one.
            if (todaysItem == null)
            {
                // Gives the list an entry for today even when no booking falls on it, so scrolling
                // to today always has a target once a load has finished.
                var placeholder = new ProjectScheduleDisplaySummary()
                {
                    IsPlaceholderForToday = true,
                    Date = DateTime.Now.Date,
                    IsDayOfWeekVisible = true,
                    IsToday = true
                };
                todaysItem = placeholder;
                flattenedList.Add(placeholder);
            }

            // OrderBy is stable, so entries on the same date keep project start order and the one
            // with the visible day of week stays first.
            flattenedList = flattenedList.OrderBy(p => p.Date).ToList();

            var monthGroups = new ObservableCollection<ProjectScheduleGroup>();

            var groupedDictionary = new Dictionary<string, ProjectScheduleGroup>();

            bool isFirstDate = true;

            foreach (var item in flattenedList)
            {
                // The "Y" format is the current culture's year-month pattern, so all dates in one
                // calendar month share a key.
                var id = $"{item.Date.ToString("Y")}";

                if (!groupedDictionary.ContainsKey(id))
                {
                    // Because the list is sorted, the first group created is the earliest month;
                    // only it receives 50, and later groups receive 100.
                    groupedDictionary.Add(id, new ProjectScheduleGroup(item.Date, item.Date.ToString("Y"), isFirstDate ? 50 : 100));
                    isFirstDate = false;
                }

                groupedDictionary[id].Add(item);
            }

            foreach (var kvp in groupedDictionary)
            {
                // A group exists only once an item has been added, so Last() always has an entry
                // to mark as the month's final row.
                kvp.Value.Last().IsLast = true;
                monthGroups.Add(kvp.Value);
            }

            // Now add it to the main grid
            GroupedProjects = monthGroups;
            // The load may run on a background thread from Task.Run, so the scroll is queued onto
            // the UI thread.
            Device.BeginInvokeOnMainThread(() => ScrollToToday.Execute(null));
        }



    }
}
