/*
 * Delegate for download progress updates that carry a DownloadProgress, a type nested in Booking
 * and brought in by the static using.
 */
using static Driven.Service.Booking;

namespace Driven.Service {
    public delegate void DownloadProgressChangedEventHandler ( object sender, DownloadProgress args );
}
