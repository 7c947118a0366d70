using System;
using System.Collections.ObjectModel;
using DashboardModels;

namespace Driven.PageModels
{
    /// <summary>
    /// Projects of one booker ("My Projects" or another booker's).
    /// </summary>
    public class ProjectBookerGroup : ObservableCollection<Project>
    {
        public string Title { get; }

        public ProjectBookerGroup(string title)
        {
            Title = title;
        }
    }

    /// <summary>
    /// A project's bookings of one month.
    /// </summary>
    public class ProjectBookingGroup : ObservableCollection<GroupedProjectBooking>
    {
        public DateTime Date { get; }
        public string Title { get; }

        public ProjectBookingGroup(DateTime date, string title)
        {
            Date = date;
            Title = title;
        }
    }

    public class GroupedProjectBooking
    {
        public ProjectBooking Booking { get; set; }
        public bool IsDayOfWeekVisible { get; set; }
        public bool IsToday { get; set; }
        public bool IsLast { get; set; }
    }

    /// <summary>
    /// One month of the project schedule; Height is the month header's height.
    /// </summary>
    public class ProjectScheduleGroup : ObservableCollection<ProjectScheduleDisplaySummary>
    {
        public DateTime Date { get; }
        public string Title { get; }
        public int Height { get; }

        public ProjectScheduleGroup(DateTime date, string title, int height)
        {
            Date = date;
            Title = title;
            Height = height;
        }
    }
}
