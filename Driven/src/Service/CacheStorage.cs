/*
 * Keeps values as JSON text, one file per key in a "cache" folder under AppDataFolder. Save
 * creates the folder and overwrites any earlier value, Get throws KeyNotFoundException when
 * nothing is stored, and Exists reads without taking the lock.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace Driven.Service
{
    /// <summary>
    /// Persistent key/value cache: one JSON file per key in the "cache" folder under AppDataFolder.
    /// </summary>
    public class CacheStorage : ICacheStorage
    {
        /// <summary>
        /// Root of the app's own files; may be changed before the services are created.
        /// </summary>
        public static string AppDataFolder { get; set; } = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Driven");

        /// <summary>
        /// The lock belongs to each instance, so two CacheStorage objects do not wait for each
        /// other.
        /// </summary>
        private readonly object fileLock = new object();

        private static string FileFor(string key)
        {
            // Characters that are invalid in file names are removed, so "a/b" becomes "ab.json"
            // and shares its file with the key "ab".
            return Path.Combine(AppDataFolder, "cache", string.Concat(key.Split(Path.GetInvalidFileNameChars())) + ".json");
        }

        public void Save(string key, object value)
        {
            lock (fileLock)
            {
                // WriteAllText does not create folders, so the folder is made here first.
                Directory.CreateDirectory(Path.Combine(AppDataFolder, "cache"));
                File.WriteAllText(FileFor(key), JsonConvert.SerializeObject(value));
            }
        }

        public T Get<T>(string key)
        {
            lock (fileLock)
            {
                if (!File.Exists(FileFor(key)))
                {
                    // A missing key is an error rather than a default value, so call Exists first
                    // or catch this.
                    throw new KeyNotFoundException("Nothing cached under " + key);
                }

                return JsonConvert.DeserializeObject<T>(File.ReadAllText(FileFor(key)));
            }
        }

        public bool Exists(string key)
        {
            return File.Exists(FileFor(key));
        }

        public void Delete(string key)
        {
            lock (fileLock)
            {
                File.Delete(FileFor(key));
            }
        }
    }
}
