/*
 * Receives server-sent events from a URL and re-raises each message's data as
 * MessageReceivedEvent. StartConnection creates the source and wires its handlers. An error closes
 * it and restarts the same instance after two seconds. EndConnection detaches the handlers and
 * closes it. StartConnection must run before EndConnection.
 */
using System;
using LaunchDarkly.EventSource;
using Android.App;
using Driven.Service;
using Driven.Models;
using System.Threading.Tasks;

namespace Driven.Droid.Platform
{
    public class EventSourceClient : Driven.Platform.IEventSourceClient
    {
        private LaunchDarkly.EventSource.EventSource eventSource;

        public event EventSourceMessageEventHandler MessageReceivedEvent;

        public void StartConnection(string url)
        {
            Logger.Add($"Starting EventSourceReader: {url}");

            eventSource = new LaunchDarkly.EventSource.EventSource(
                new Configuration(new Uri(url), null, null, TimeSpan.FromSeconds(2), null)
            );
            eventSource.Error += EventSource_Error;
            eventSource.MessageReceived += EventSource_MessageReceived;
            eventSource.Opened += EventSource_Opened;
            // Not awaited, so StartConnection returns before the stream opens, and connection
            // errors arrive through the Error handler.
            eventSource.StartAsync();
        }

        private void EventSource_Opened(object sender, LaunchDarkly.EventSource.StateChangedEventArgs e)
        {
            Logger.Add("EventSource_Opened");
        }

        private async void EventSource_Error(object sender, LaunchDarkly.EventSource.ExceptionEventArgs e)
        {
            Logger.Add("SSE error: " + e.Exception.Message, LogLevel.Error);
            eventSource.Close();
            await Task.Delay(2000);
            await eventSource.StartAsync();
        }

        private void EventSource_MessageReceived(object sender, LaunchDarkly.EventSource.MessageReceivedEventArgs e)
        {
            try
            {
                // Subscriber exceptions are logged here so they never propagate into the event
                // source's callback.
                MessageReceivedEvent?.Invoke(this, new EventSourceMessage() { Message = e.Message.Data });
            }
            catch (Exception ex)
            {
                Logger.AddException(ex);
            }
        }

        public void EndConnection()
        {
            // Handlers are removed before Close so no later error restart or message reaches
            // subscribers.
            eventSource.Error -= EventSource_Error;
            eventSource.MessageReceived -= EventSource_MessageReceived;
            eventSource.Opened -= EventSource_Opened;
            eventSource.Close();
        }
    }
}
