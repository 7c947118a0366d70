/*
 * Log severities in ascending order, with fixed values from Debug 0 to Error 3.
 */
namespace Driven.Models
{
    public enum LogLevel
    {
        Debug = 0,
        Info = 1,
        Warning = 2,
        Error = 3,
    }
}
