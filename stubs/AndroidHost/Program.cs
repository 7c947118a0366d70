// Stand-in for the Android host: what the system does to start the app and no more (application context, main thread and looper, launching the MainLauncher activity with an optional intent URI, Ctrl+C to stop).
using System;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.OS;

namespace AndroidHost
{
    public static class Program
    {
        const string AppAssembly = "Driven.Droid";

        public static int Main(string[] args)
        {
            new Application();
            Looper.PrepareMainLooper();

            var activityType = Assembly.Load(new AssemblyName(AppAssembly)).GetTypes()
                .Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            var intent = args.Length > 0
                ? new Intent(Intent.ActionView, Android.Net.Uri.Parse(args[0]))
                : new Intent(Intent.ActionMain);
            Console.WriteLine($"[device] launch {activityType.FullName} {intent}");

            var instrumentation = new Instrumentation();
            var activity = instrumentation.NewActivity(activityType, intent);
            var handler = new Handler(Looper.MainLooper);
            handler.Post(() =>
            {
                instrumentation.CallActivityOnCreate(activity, null);
                instrumentation.CallActivityOnStart(activity);
                instrumentation.CallActivityOnResume(activity);
            });

            Console.CancelKeyPress += (sender, e) =>
            {
                e.Cancel = true;
                handler.Post(() =>
                {
                    instrumentation.CallActivityOnPause(activity);
                    instrumentation.CallActivityOnStop(activity);
                    Looper.MainLooper.Quit();
                });
            };

            Looper.Loop();
            Console.WriteLine("[device] stopped");
            return 0;
        }
    }
}
