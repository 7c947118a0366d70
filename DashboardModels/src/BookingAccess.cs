/*
 * Access level to a booking, where the default zero means None.
 */
namespace DashboardModels
{
    public enum BookingAccess
    {
        None = 0,
        ReadWrite,
        Read
    }
}
