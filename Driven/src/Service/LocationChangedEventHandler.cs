/*
 * Delegate for handlers that receive a new Location from the object that raised it.
 */
using DashboardModels;

namespace Driven.Service {
    public delegate void LocationChangedEventHandler ( object sender, Location location );
}
