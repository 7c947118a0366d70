/*
 * Stores and reads string, int, long and bool values by name in the app's default shared
 * preferences.
 */
using System;
using Android.App;
using Android.Content;
using Android.Preferences;
using Driven.Platform;

namespace Driven.Droid.Platform
{
    public class Settings : ISettings
    {
        public T GetSetting<T>(string name)
        {
            ISharedPreferences prefs = PreferenceManager.GetDefaultSharedPreferences(Application.Context);
            // Missing keys yield null, 0, 0 or false, so GetSetting<int> on an absent name returns
            // 0 just as a stored 0 would; use CheckIfSettingExists to tell them apart. Any other T
            // returns default(T) without reading.
            if (typeof(T) == typeof(string)) return (T)Convert.ChangeType(prefs.GetString(name, null), typeof(T));
            else if (typeof(T) == typeof(int)) return (T)Convert.ChangeType(prefs.GetInt(name, 0), typeof(T));
            else if (typeof(T) == typeof(long)) return (T)Convert.ChangeType(prefs.GetLong(name, 0), typeof(T));
            else if (typeof(T) == typeof(bool)) return (T)Convert.ChangeType(prefs.GetBoolean(name, false), typeof(T));
            else {
                return default(T);
            }
        }

        public bool CheckIfSettingExists(string name)
        {
            ISharedPreferences prefs = PreferenceManager.GetDefaultSharedPreferences(Application.Context);
            return prefs.Contains(name);
        }

        public void SaveSetting(string name, object value)
        {
            ISharedPreferencesEditor edit = PreferenceManager.GetDefaultSharedPreferences(Application.Context).Edit();
            // A null value throws here. An unsupported type throws ArgumentException before
            // Commit, so nothing is written. Commit writes synchronously.
            Type type = value.GetType();
            if (type == typeof(string)) edit.PutString(name, (string)value);
            else if (type == typeof(int)) edit.PutInt(name, (int)value);
            else if (type == typeof(long)) edit.PutLong(name, (long)value);
            else if (type == typeof(bool)) edit.PutBoolean(name, (bool)value);
            else {
                throw new ArgumentException("Not able to handle type " + value.GetType());
            }
            edit.Commit();
        }
    }
}
