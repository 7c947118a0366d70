/*
 * Platform event-source client: it opens a connection to a URL, raises MessageReceivedEvent for
 * incoming messages, and closes the connection with EndConnection.
 */
using Driven.Models;

namespace Driven.Platform
{
    public interface IEventSourceClient
    {
        event EventSourceMessageEventHandler MessageReceivedEvent;

        void StartConnection(string url);

        void EndConnection();
    }
}
