/*
 * Starts a phone call to the given number from the application context, logging and returning if
 * no context is available.
 */
using System;
using Android.Content;
using Android.Net;
using Driven.Service;

namespace Driven.Droid.Platform
{
    public class MakeCall : Driven.Platform.IMakeCall
    {
        public void MakePhoneCall(string phoneNumber)
        {
            Context context = Android.App.Application.Context;
            if (context == null) { Driven.Service.Logger.Add("No Context set!", Driven.Models.LogLevel.Error); return; }

            Intent intent = new Intent(Intent.ActionCall, Android.Net.Uri.Parse("tel:" + phoneNumber));
            // NewTask is required when starting an activity from a non-activity context.
            intent.AddFlags(ActivityFlags.NewTask);
            context.StartActivity(intent);
        }
    }
}
