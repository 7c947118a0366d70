/*
 * Location service: it checks whether GPS is available and starts or stops change notifications
 * raised through LocationChanged. It fetches the last known or the current location at a requested
 * accuracy.
 */
using DashboardModels;
using System.Threading.Tasks;

namespace Driven.Service
{
    public interface IGps 
    {
        event LocationChangedEventHandler LocationChanged;

        bool IsGpsAvailable();

        Task<bool> StartListeningForLocationChanges();

        Task<bool> StopListeningForLocationChanges();

        Task<Location> GetLastKnownLocation(double accuracy);

        Task<Location> GetCurrentLocation ( double accuracy );
    }
}
