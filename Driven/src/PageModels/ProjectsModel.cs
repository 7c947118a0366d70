/*
 * Page model for a two-tab projects screen, showing active and recent projects fetched from a
 * booking service and grouped by who booked them. The refresh commands and PositionSelectedCommand
 * both go through UpdateActiveProjects or UpdateRecentProjects. Each of those resets its error and
 * empty flags, fetches the list, builds the groups and replaces the bound collection in one
 * assignment. IndicatorPosition, set by ChangePosition, decides which list PositionSelectedCommand
 * reloads. The other commands push further pages through App.MainNavigationContainer, reusing a
 * schedule page that ViewIsAppearing builds in the background.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using DashboardModels;
using Driven.Models;
using Driven.Service;
using FreshMvvm;
using Xamarin.Forms;

namespace Driven.PageModels
{
    public class ProjectsModel : FreshBasePageModel
    {
        /// <summary>
        /// Injected through the constructor; the only source of both project lists.
        /// </summary>
        private IBooking bookingService;
        private bool isBusy;
        private ObservableCollection<ProjectBookerGroup> projects;
        private ObservableCollection<ProjectBookerGroup> recentProjects;
        private int indicatorPosition;
        /// <summary>
        /// openingProject is true only while a project page is being pushed, and the
        /// ViewProjectCommand can-execute predicate reads it; the other flags back the public
        /// properties below.
        /// </summary>
        private bool isRefreshingActiveProjects, isRefreshingRecentProjects, recentProjectsNoNetworkError, activeProjectsNoNetworkError, recentProjectsNoData, activeProjectsNoData, openingProject;
        /// <summary>
        /// Cached schedule page, filled by ViewIsAppearing or lazily by OpenCalendarViewCommand, so
        /// the same page instance is pushed each time.
        /// </summary>
        private Page schedulePage;

        public bool IsBusy
        {
            get => this.isBusy;
            set
            {
                this.isBusy = value;
                RaisePropertyChanged(nameof(IsBusy));
            }
        }

        public ObservableCollection<ProjectBookerGroup> Projects
        {
            get => this.projects;
            set
            {
                this.projects = value;
                RaisePropertyChanged(nameof(Projects));
            }
        }

        public ObservableCollection<ProjectBookerGroup> RecentProjects
        {
            get => this.recentProjects;
            set
            {
                this.recentProjects = value;
                RaisePropertyChanged(nameof(RecentProjects));
            }
        }

        /// <summary>
        /// PositionSelectedCommand acts only on 0 or 1; any other value makes it do nothing.
        /// </summary>
        public int IndicatorPosition
        {
            get => this.indicatorPosition;
            set
            {
                this.indicatorPosition = value;
                RaisePropertyChanged(nameof(IndicatorPosition));
            }
        }

        public bool IsRefreshingActiveProjects
        {
            get => this.isRefreshingActiveProjects;
            set
            {
                this.isRefreshingActiveProjects = value;
                RaisePropertyChanged(nameof(IsRefreshingActiveProjects));
            }
        }

        public bool IsRefreshingRecentProjects
        {
            get => this.isRefreshingRecentProjects;
            set
            {
                this.isRefreshingRecentProjects = value;
                RaisePropertyChanged(nameof(IsRefreshingRecentProjects));
            }
        }

        public bool RecentProjectsNoNetworkError
        {
            get => this.recentProjectsNoNetworkError;
            set
            {
                this.recentProjectsNoNetworkError = value;
                RaisePropertyChanged(nameof(RecentProjectsNoNetworkError));
            }
        }

        public bool ActiveProjectsNoNetworkError
        {
            get => this.activeProjectsNoNetworkError;
            set
            {
                this.activeProjectsNoNetworkError = value;
                RaisePropertyChanged(nameof(ActiveProjectsNoNetworkError));
            }
        }

        public bool RecentProjectsNoData
        {
            get => this.recentProjectsNoData;
            set
            {
                this.recentProjectsNoData = value;
                RaisePropertyChanged(nameof(RecentProjectsNoData));
            }
        }

        public bool ActiveProjectsNoData
        {
            get => this.activeProjectsNoData;
            set
            {
                this.activeProjectsNoData = value;
                RaisePropertyChanged(nameof(ActiveProjectsNoData));
            }
        }


        public ICommand ChangePosition { get; protected set; }
        public ICommand BackButtonCommand { get; protected set; }
        public ICommand TrackBookingCommand { get; protected set; }
        public ICommand SearchButtonCommand { get; protected set; }
        public ICommand RefreshActiveProjects { get; protected set; }
        public ICommand RefreshRecentProjects { get; protected set; }
        public ICommand ViewProjectCommand { get; protected set; }
        public ICommand OpenCalendarViewCommand { get; protected set; }
        public ICommand PositionSelectedCommand { get; protected set; }


        /// <summary>
        /// Both collections start empty rather than null, so bindings have a list before the first
        /// load completes.
        /// </summary>
        public ProjectsModel(IBooking bookingService)
        {
            this.bookingService = bookingService;
            this.Projects = new ObservableCollection<ProjectBookerGroup>();
            this.RecentProjects = new ObservableCollection<ProjectBookerGroup>();
            // Takes the tab index as an int parameter and stores it; no loading happens here.
            this.ChangePosition = new Command<int>((value) => this.IndicatorPosition = value);

            this.BackButtonCommand = new Command(() =>
            {
                App.MainNavigationContainer.PopPage(true, true);
            });

            // Pull-to-refresh passes true so the service is asked to clear its cache; the spinner
            // flag stays set until the update finishes, because the service call's exceptions are
            // caught inside the update.
            this.RefreshActiveProjects = new Command(async () =>
            {
                IsRefreshingActiveProjects = true;
                await UpdateActiveProjects(true);
                IsRefreshingActiveProjects = false;
            });

            this.RefreshRecentProjects = new Command(async () =>
            {
                IsRefreshingRecentProjects = true;
                await UpdateRecentProjects(true);
                IsRefreshingRecentProjects = false;
            });

            // The project tapped in the list arrives as the command parameter and is handed to the
            // resolved page model as its init data.
            this.ViewProjectCommand = new Command<Project>(async (project) =>
            {
				openingProject = true;
                var projectPage = FreshMvvm.FreshPageModelResolver.ResolvePageModel<ProjectViewModel>(project);
                await App.MainNavigationContainer.PushPage(projectPage, true, true);
				openingProject = false;
			}, (x) => !openingProject);

            this.OpenCalendarViewCommand = new Command(async () =>
            {
                // Covers the case where the command runs before ViewIsAppearing has finished
                // resolving the page in the background.
                if (schedulePage == null)
                {
                    schedulePage = FreshMvvm.FreshPageModelResolver.ResolvePageModel<ProjectsScheduleViewModel>();
                }
                await App.MainNavigationContainer.PushPage(schedulePage, true, false);
            });

            this.SearchButtonCommand = new Command(async () =>
            {
                var projectsSearchPage = FreshMvvm.FreshPageModelResolver.ResolvePageModel<ProjectsSearchModel>();
                await App.MainNavigationContainer.PushPage(projectsSearchPage, true, false);
            });

            // Unlike the refresh commands, this passes no argument, so clearCache takes its
            // default of false.
            this.PositionSelectedCommand = new Command(async () =>
            {
                // 0 = Active, 1 = Recent
                if (IndicatorPosition == 0)
                {
                    IsRefreshingActiveProjects = true;
                    await UpdateActiveProjects();
                    IsRefreshingActiveProjects = false;
                }
                else if (IndicatorPosition == 1)
                {
                    IsRefreshingRecentProjects = true;
                    await UpdateRecentProjects();
                    IsRefreshingRecentProjects = false;
                }
            });


        }



        /// <summary>
        /// Flow: clear both flags, fetch, set exactly one of NoNetworkError or NoData when nothing
        /// usable came back, otherwise sort, group and publish. If the fetch throws, Projects
        /// becomes null and the NoData branch is skipped.
        /// </summary>
        private async System.Threading.Tasks.Task UpdateActiveProjects(bool clearCache = false)
        {
            List<Project> projects = null;

            this.ActiveProjectsNoNetworkError = false;
            this.ActiveProjectsNoData = false;

            try
            {
				projects = await this.bookingService.RetrieveActiveProjects(clearCache);
            }
            catch (Exception) // Network Error or similar
            {
                this.ActiveProjectsNoNetworkError = true;
                Projects = null;
            }

            // An empty list with no exception counts as "no data"; a caught exception counts only
            // as a network error, so at most one of the two flags is ever true.
            if (projects == null || projects.Count == 0)
			{
				if (!this.ActiveProjectsNoNetworkError)
				{
					this.ActiveProjectsNoData = true;
				}

			}

            // Sorting puts IsMe false before true, then booker name, then project name. For
            // example, A (mine), B by Zoe and C by Ann sort to C, B, A. Groups are created in that
            // order: "My Projects" first (added up front), then Ann's, then Zoe's.
            if (projects != null && projects.Count > 0)
            {
                var groupedProjects = new Dictionary<string, ProjectBookerGroup>();


                // Sort Projects by booker
                projects = projects.OrderBy(p => p.IsMe)
                                      .ThenBy(p => p.BookerName)
                                      .ThenBy(p => p.ProjectName)
                                      .ToList();

                // The "My Projects" group is created only when at least one project is the user's.
                // This guarantees the indexer in the loop finds it, since only those projects
                // reach that branch.
                if (projects.Count(p => p.IsMe) > 0)
                {
                    groupedProjects.Add("My Projects", new ProjectBookerGroup("My Projects"));
                }



                foreach (var project in projects)
                {
                    if (project.IsMe == true)
                    {
                        groupedProjects["My Projects"].Add(project);
                    }
                    else
                    {
                        // Other bookers are keyed by BookerName, while the group title adds "'s
                        // projects". For example, key "Ann" gets the title "Ann's projects".
                        if (groupedProjects.ContainsKey(project.BookerName))
                        {
                            groupedProjects[project.BookerName].Add(project);
                        }
                        else
                        {
                            groupedProjects.Add(project.BookerName, new ProjectBookerGroup(project.BookerName + "'s projects"));
                            groupedProjects[project.BookerName].Add(project);
                        }
                    }

                }
                // The groups are copied into a new collection and assigned once. Bindings
                // therefore see a single Projects change rather than one per added group.
                var tempGroupedProjects = new ObservableCollection<ProjectBookerGroup>();

                foreach (var group in groupedProjects)
                {
                    tempGroupedProjects.Add(group.Value);
                }

                // Update Datasource
                Projects = tempGroupedProjects;
            }
        }


        /// <summary>
        /// Same fetch, flag and grouping steps as UpdateActiveProjects, but it targets
        /// RecentProjects and its flags and marks every project as completed before grouping.
        /// </summary>
        private async System.Threading.Tasks.Task UpdateRecentProjects(bool clearCache = false)
        {
            List<Project> projects = null;

            this.RecentProjectsNoData = false;
            this.RecentProjectsNoNetworkError = false;

			try
			{
                projects = await this.bookingService.RetrieveRecentProjects(clearCache);
            }
			catch (Exception) // Network Error or similar
			{
                this.RecentProjectsNoNetworkError = true;
                // On a caught exception the recent list is set to null, and
                // RecentProjectsNoNetworkError stops RecentProjectsNoData from being set below.
                RecentProjects = null;
			}

            if (projects == null || projects.Count == 0)
            {
                if (!this.RecentProjectsNoNetworkError)
                {
                    this.RecentProjectsNoData = true;
                }

            }

            if (projects != null && projects.Count > 0 )
            {

                var groupedProjects = new Dictionary<string, ProjectBookerGroup>();

				// Sort Projects by booker
				projects = projects.OrderBy(p => p.IsMe)
										  .ThenBy(p => p.BookerName)
										  .ThenBy(p => p.ProjectName)
										  .ToList();

                // All is used only for its side effect. The lambda's assignment evaluates to true,
                // so All never stops early and every project gets IsCompleted set to true.
                projects.All(p => p.IsCompleted = true);

				// As in the active list, the "My Projects" group exists only if some project has
				// IsMe. Every IsMe project then has a group to go into.
				if (projects.Count(p => p.IsMe) > 0)
				{
					groupedProjects.Add("My Projects", new ProjectBookerGroup("My Projects"));
				}




				foreach (var project in projects)
				{
					if (project.IsMe == true)
					{
						groupedProjects["My Projects"].Add(project);
					}
					else
					{
						if (groupedProjects.ContainsKey(project.BookerName))
						{
							groupedProjects[project.BookerName].Add(project);
						}
						else
						{
							groupedProjects.Add(project.BookerName, new ProjectBookerGroup(project.BookerName + "'s projects"));
							groupedProjects[project.BookerName].Add(project);
						}
					}

				}
				// Groups appear in the order they were inserted into the dictionary: "My
				// Projects", then bookers alphabetically, as sorted above.
				var tempGroupedProjects = new ObservableCollection<ProjectBookerGroup>();

				foreach (var group in groupedProjects)
				{
					tempGroupedProjects.Add(group.Value);
				}

				// Update Datasource
				RecentProjects = tempGroupedProjects;
            }
        }

        /// <summary>
        /// Runs each time the view appears, resolving a fresh schedule page on a thread-pool thread
        /// and replacing the cached one. The method is async void, so the appearing event does not
        /// wait for this to finish.
        /// </summary>
        protected override async void ViewIsAppearing(object sender, EventArgs e)
        {
            base.ViewIsAppearing(sender, e);
            this.schedulePage = await System.Threading.Tasks.Task.Run(() => { return FreshMvvm.FreshPageModelResolver.ResolvePageModel<ProjectsScheduleViewModel>(); });
        }
    }
}
