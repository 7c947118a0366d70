/*
 * Device kinds; iOS is another name for Apple's value.
 */
namespace DashboardModels
{
    public enum DeviceType
    {
        Android,
        
        Apple,
        
        Web,

        Customer,

        iOS = Apple
    }
}
