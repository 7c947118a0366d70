// Stand-in for the Xamarin.Essentials package (device part): runtime permissions as the system keeps and asks for them.
using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public enum PermissionStatus
    {
        Unknown,
        Denied,
        Disabled,
        Granted,
        Restricted
    }

    public static class Permissions
    {
        private static readonly ConcurrentDictionary<Type, PermissionStatus> statuses = new ConcurrentDictionary<Type, PermissionStatus>();

        // What the user answers at the system's permission dialog.
        public static PermissionStatus UserAnswer { get; set; } = PermissionStatus.Granted;

        // Forgets every answer, as after a fresh install.
        public static void Reset()
        {
            statuses.Clear();
        }

        public static Task<PermissionStatus> CheckStatusAsync<TPermission>() where TPermission : BasePermission, new()
        {
            return new TPermission().CheckStatusAsync();
        }

        public static Task<PermissionStatus> RequestAsync<TPermission>() where TPermission : BasePermission, new()
        {
            return new TPermission().RequestAsync();
        }

        public abstract class BasePermission
        {
            public virtual Task<PermissionStatus> CheckStatusAsync()
            {
                return Task.FromResult(statuses.TryGetValue(GetType(), out var status) ? status : PermissionStatus.Denied);
            }

            /// <summary>
            /// No dialog is shown here: any status other than Granted is replaced by UserAnswer and
            /// remembered for this permission type, whereas Xamarin.Essentials asks the user
            /// through the system's permission request.
            /// </summary>
            public virtual async Task<PermissionStatus> RequestAsync()
            {
                var status = await CheckStatusAsync();
                if (status == PermissionStatus.Granted)
                {
                    return status;
                }
                status = UserAnswer;
                statuses[GetType()] = status;
                return status;
            }
        }

        public class LocationWhenInUse : BasePermission
        {
        }

        public class Phone : BasePermission
        {
        }
    }
}
