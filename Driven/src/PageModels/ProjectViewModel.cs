/*
 * Turns a project's bookings into month groups for a grouped list, and opens booking or invoice
 * pages from that list. Init stores the Project passed in and sets ShowInvoice. ViewIsAppearing,
 * which FreshMvvm runs after Init, reads the same project: it sorts the bookings by pickup time,
 * flags each day's first booking and today's booking, and replaces GroupedBookings with the
 * finished groups. The two navigation commands each set an in-progress flag, so a second tap is
 * refused while a page push is awaited. ScrollToToday hands the remembered todaysItem to
 * MoveToListViewItemRequest.
 */
using Driven.Behaviours;
using DashboardModels;
using Driven.Models;
using Driven.Service;
using FreshMvvm;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace Driven.PageModels
{
    public class ProjectViewModel : FreshMvvm.FreshBasePageModel
    {
        private Project project;
        private ObservableCollection<ProjectBookingGroup> groupedBookings;
        private bool showInvoice;
        private bool noBookings;
        private IBooking bookingService;
        /// <summary>
        /// True while a booking page push is awaited; the can-execute check of ViewBookingCommand
        /// reads it.
        /// </summary>
        private bool openingBooking;
        private bool openingInvoice;
        /// <summary>
        /// The booking dated today, found by the last ViewIsAppearing pass; ScrollToToday scrolls
        /// to it and does nothing while it is null.
        /// </summary>
        private GroupedProjectBooking todaysItem;

        public Project Project
        {
            get { return project; }
            set
            {
                project = value;
                RaisePropertyChanged(nameof(Project));
            }
        }

        public ObservableCollection<ProjectBookingGroup> GroupedBookings
        {
            get { return groupedBookings; }
            set
            {
                groupedBookings = value;
                RaisePropertyChanged(nameof(GroupedBookings));
            }
        }

        public bool ShowInvoice
        {
            get { return showInvoice; }
            set
            {
                showInvoice = value;
                RaisePropertyChanged(nameof(ShowInvoice));
            }
        }

        public bool NoBookings
        {
            get { return noBookings; }
            set
            {
                noBookings = value;
                RaisePropertyChanged(nameof(NoBookings));
            }
        }

        public ICommand BackButtonCommand { get; protected set; }

        public ICommand ViewBookingCommand { get; protected set; }

        public ICommand InvoiceCommand { get; protected set; }

        public ICommand ScrollToToday { get; protected set; }

        /// <summary>
        /// Created once with the view model and never replaced; ScrollToToday passes items to it to
        /// move the list.
        /// </summary>
        public MoveToListViewItemRequest MoveToListViewItemRequest { get; } = new MoveToListViewItemRequest();

        public ProjectViewModel(
            IBooking bookingService)
        {
            this.bookingService = bookingService;

            BackButtonCommand = new Command(() =>
            {
                App.MainNavigationContainer.PopPage(true);
            });

            ViewBookingCommand = new Command<GroupedProjectBooking>(async (GroupedProjectBooking groupedProjectBooking) =>
            {
                // Set before the push and cleared after the await, so the can-execute delegate
                // below reports false while navigation is in progress.
                openingBooking = true;
                // Only the first itinerary is passed on; FirstOrDefault gives null when the
                // project has none.
                var page = FreshPageModelResolver.ResolvePageModel<ProjectBookingViewModel>(new ProjectBookingViewModel.InitData
                {
                    Booking = groupedProjectBooking.Booking,
                    ProjectName = Project.ProjectName,
                    Itinerary = Project.Itineraries.FirstOrDefault(),
                    IsCompleted = Project.IsCompleted,
                    ProjectId = Project.ProjectId
                });
                await App.MainNavigationContainer.PushPage(page, true);
                openingBooking = false;
            }, (GroupedProjectBooking x) =>
            {
                return !openingBooking;
            });

            ScrollToToday = new Command(() =>
            {
                if (todaysItem == null) return;
                MoveToListViewItemRequest?.MoveToListViewItem(todaysItem);
            });

            // Opens only the first invoice, so Invoices needs at least one entry, which is the
            // same condition Init uses to set ShowInvoice.
            InvoiceCommand = new Command(async () =>
            {
                openingInvoice = true;
                var page = FreshPageModelResolver.ResolvePageModel<InvoiceViewModel>(new InvoiceViewModel.InvoiceViewInit
                {
                    ProjectName = project.ProjectName,
                    Invoice = project.Invoices[0]
                });
                await App.MainNavigationContainer.PushPage(page, true);
                openingInvoice = false;
            }, () =>
            {
                return !openingInvoice;
            });

            GroupedBookings = new ObservableCollection<ProjectBookingGroup>();
            // The handler is attached to this first collection instance; any change to it requests
            // a scroll to today's booking.
            GroupedBookings.CollectionChanged += GroupedBookings_CollectionChanged;
        }

        private void GroupedBookings_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            //Scroll to Today's group
            ScrollToToday?.Execute(null);
        }

        protected override void ViewIsAppearing(object sender, EventArgs e)
        {
            base.ViewIsAppearing(sender, e);

            // With no bookings the grouping is skipped, and GroupedBookings keeps whatever it held
            // before.
            if (project.Bookings == null || project.Bookings.Count == 0)
            {
                NoBookings = true;
                return;
            }

            // Sorting first means the first booking met for each calendar day is the earliest one,
            // so that booking gets the day header. Every booking needs a PickupDateTime, because
            // .Value is read below without a check.
            var bookings = project.Bookings?.OrderBy(b => b.PickupDateTime)?.ToList();

            //First task is to group it two times
            var _bookings = new List<GroupedProjectBooking>();

            //Create grouped collection of bookings
            foreach (var booking in bookings)
            {
                // Searches the items added so far for the same calendar day. The scan is linear,
                // so n bookings cost on the order of n² comparisons. Example: for bookings at
                // 09:00 and 14:00 on one day, the 09:00 one shows the header and the 14:00 one
                // does not.
                bool isDayOfWeekVisible = false;

                //If this date is the first occurance of START DATE then show header
                if (_bookings.FirstOrDefault(g =>
                    g.Booking.PickupDateTime.Value.Date == booking.PickupDateTime.Value.Date) == null)
                    isDayOfWeekVisible = true;

                var groupedItem = new GroupedProjectBooking
                {
                    Booking = booking,
                    IsDayOfWeekVisible = isDayOfWeekVisible
                };

                // If several bookings fall today, each one overwrites todaysItem, so the last one
                // in pickup order is kept.
                if (booking.PickupDateTime.Value.Date == DateTime.Now.Date)
                {
                    groupedItem.IsToday = true;
                    todaysItem = groupedItem;
                }

                _bookings.Add(groupedItem);
            }

            // Order grouped bookings then split them by Date into final grouped collection
            _bookings = _bookings.OrderBy(b => b.Booking.PickupDateTime).ToList();

            var _groupedProjectBookings = new ObservableCollection<ProjectBookingGroup>();

            //<Date, ProjectBookingGroup>
            var dateGroupMap = new Dictionary<string, ProjectBookingGroup>();

            // The "Y" format is the culture's year-month pattern, so the key holds only a month
            // and a year. Bookings on the 3rd and the 17th of the same month therefore share one
            // group. Each group is built with the date of the first booking that reaches it.
            foreach (var item in _bookings)
            {
                //Use notable "Y" day format as the date "key"
                var dateKey = item.Booking.PickupDateTime.Value.Date.ToString("Y");
                if (!dateGroupMap.ContainsKey(dateKey))
                    dateGroupMap.Add(dateKey,
                        new ProjectBookingGroup(item.Booking.PickupDateTime.Value.Date,
                        item.Booking.PickupDateTime.Value.Date.ToString("Y")));

                dateGroupMap[dateKey].Add(item);
            }

            //Bookings grouped. returned grouped collection
            foreach (var grouping in dateGroupMap)
            {
                // Flags the final booking of each group. Every group has at least one item,
                // because a group is only created when an item is about to be added to it.
                grouping.Value.Last().IsLast = true;
                _groupedProjectBookings.Add(grouping.Value);
            }

            // Assigning a new collection raises PropertyChanged for GroupedBookings, so the bound
            // list rebinds to the finished groups in one step.
            GroupedBookings = _groupedProjectBookings;
        }

        public override void Init(object initData)
        {
            // The cast throws InvalidCastException if initData is not a Project.
            Project = (Project)initData;

            // The invoice link is offered only for completed projects that have at least one
            // invoice; a null Invoices list compares as false through the null-conditional
            // operator.
            if (Project.IsCompleted)
            {
                //if there is an invoice, allow user to click through
                if (Project.Invoices?.Count > 0)
                    ShowInvoice = true;
            }
        }
    }
}
