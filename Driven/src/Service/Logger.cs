using System;
using System.IO;
using System.Runtime.CompilerServices;
using Driven.Models;

namespace Driven.Service
{
    /// <summary>
    /// Central log written to the console; entries below MinimumLevel are dropped.
    /// </summary>
    public static class Logger
    {
        private static readonly object writeLock = new object();

        public static LogLevel MinimumLevel { get; set; } = LogLevel.Info;

        public static void Add(string msg, LogLevel level = LogLevel.Info, [CallerFilePath] string file = null, [CallerMemberName] string member = null)
        {
            if (level < MinimumLevel)
            {
                return;
            }

            // The path may come from another machine, so both separators are cut off by hand.
            string source = file == null ? "" : file.Substring(Math.Max(file.LastIndexOf('\\'), file.LastIndexOf('/')) + 1);
            lock (writeLock)
            {
                Console.WriteLine($"{DateTime.Now:HH:mm:ss.fff} [{level}] {Path.GetFileNameWithoutExtension(source)}.{member}: {msg}");
            }
        }

        public static void AddException(Exception ex, LogLevel level = LogLevel.Error, [CallerFilePath] string file = null, [CallerMemberName] string member = null)
        {
            Add(ex == null ? "(no exception)" : ex.ToString(), level, file, member);
        }
    }
}
