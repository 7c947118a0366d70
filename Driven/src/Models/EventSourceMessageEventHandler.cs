/*
 * Delegate for handlers that receive an EventSourceMessage along with the object that raised it.
 */
namespace Driven.Models
{
    public delegate void EventSourceMessageEventHandler(object sender, EventSourceMessage message);
}
