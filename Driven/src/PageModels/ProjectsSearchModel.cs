using DashboardModels;
using Driven.Models;
using Driven.Service;
using FreshMvvm;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace Driven.PageModels
{
    /// <summary>
    /// Page model for searching active projects by name, booking location or passenger name.
    /// </summary>
    public class ProjectsSearchModel : FreshBasePageModel
    {
        /// <summary>
        /// Manages if the screen is currently busy.
        /// </summary>
        private bool isBusy;

        public bool IsBusy
        {
            get => isBusy;
            set
            {
                isBusy = value;
                RaisePropertyChanged(nameof(IsBusy));
            }
        }

        private ObservableCollection<Project> projects;
        /// <summary>
        /// The list of projects to display.
        /// </summary>
        public ObservableCollection<Project> Projects
        {
            get => projects;
            set
            {
                projects = value;
                RaisePropertyChanged(nameof(Projects));
            }
        }

        private string searchText;
        /// <summary>
        /// Text that is searched for.
        /// </summary>
        public string SearchText
        {
            get => searchText;
            set
            {
                searchText = value;
                RaisePropertyChanged(nameof(SearchText));
            }
        }

        /// <summary>
        /// The command for when we click on the back button.
        /// </summary>
        public ICommand BackButtonCommand { get; protected set; }

        /// <summary>
        /// The command for when we click on an entry.
        /// </summary>
        public ICommand ViewProjectCommand { get; protected set; }

        /// <summary>
        /// Service for communicating with the API.
        /// </summary>
        IBooking bookingService;

        public ProjectsSearchModel(IBooking bookingService)
        {
            this.bookingService = bookingService;

            Projects = new ObservableCollection<Project>();

            BackButtonCommand = new Command(() =>
            {
                App.MainNavigationContainer.PopPage(true, false);
            });

            ViewProjectCommand = new Command<Project>(async (project) =>
            {
                // create a new page. (We dont want to reuse things or we can get into a lot of complications
                var projectPage = FreshMvvm.FreshPageModelResolver.ResolvePageModel<ProjectViewModel>(project);

                // push the new one.
                await App.MainNavigationContainer.PushPage(projectPage, true, true);
            });

            // Every change to SearchText starts a new search, so each keystroke fetches and
            // filters the project list again.
            this.PropertyChanged += ProjectsSearchModel_PropertyChanged;
        }

        /// <summary>
        /// Async void handler: searches can overlap, and a search whose text is no longer current
        /// discards its results when it finishes.
        /// </summary>
        private async void ProjectsSearchModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(SearchText))
            {
                await DoSearch(SearchText);
            }
        }

        List<Project> projectCache;

        private async Task DoSearch(string text)
        {
            // Null or empty text clears the results without calling the service.
            if (string.IsNullOrEmpty(text))
            {
                Projects.Clear();
                return;
            }
            
            // Search is case-insensitive by lowering both sides with the current culture.
            text = text.ToLower();

            // Passing false lets the service answer from its cache, keeping per-keystroke searches
            // light.
            projectCache = await bookingService.RetrieveActiveProjects(false);

            // A newer search has started since this one; leave the results to it.
            if (text != SearchText?.ToLower())
            {
                return;
            }

            List<int> candidates = new List<int>();

            foreach (var project in projectCache)
            {
                if (project.ProjectName.ToLower().Contains(text))
                {
                    candidates.Add(project.ProjectId);
                }

                if (project.Bookings != null)
                {
                    foreach (var booking in project.Bookings)
                    {
                        if (booking.Location.ToLower().Contains(text))
                        {
                            candidates.Add(project.ProjectId);
                        }

                        if (booking.PassengerName.ToLower().Contains(text))
                        {
                            candidates.Add(project.ProjectId);
                        }
                    }
                }
            }

            // A project matching in its name and several bookings is added once per match;
            // Distinct keeps one, in first-match order.
            candidates = candidates.Distinct().ToList();

            Projects.Clear();

            foreach (var id in candidates)
            {
                // IDs come from projectCache itself, so each Find returns a project.
                Projects.Add(projectCache.Find(p => p.ProjectId == id));
            }
        }
    }
    
}
