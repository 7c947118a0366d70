/*
 * Wraps Xamarin.Essentials permission checks with logging. GetPermission asks the user only when
 * the status is not Granted and returns the answer, while CheckPermission only reads the current
 * status.
 */
using System;
using System.Threading.Tasks;
using Driven.Models;
using Driven.Service;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Driven
{
    public static class PermissionHelper
    {
        public async static Task<PermissionStatus> GetPermission<T>() where T : Permissions.BasePermission, new()
        {
            Logger.Add("GetPermission for " + typeof(T).ToString());
            var permission = await Permissions.CheckStatusAsync<T>();

            if (permission != PermissionStatus.Granted)
            {
                Logger.Add("Asking for permission " + typeof(T).ToString());

                // The request runs on the main thread, and its result replaces the earlier status.
                return await Device.InvokeOnMainThreadAsync(() => Permissions.RequestAsync<T>());
            }
            else
            {
                Logger.Add("Permission already granted for " + typeof(T).ToString());
            }
            return permission;
        }

        public async static Task<PermissionStatus> CheckPermission<T>() where T : Permissions.BasePermission, new()
        {

            Logger.Add("CheckPermission for " + typeof(T).ToString(), LogLevel.Info);
            return await Permissions.CheckStatusAsync<T>();
        }
    }
}
