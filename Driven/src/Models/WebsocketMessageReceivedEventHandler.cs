/*
 * Delegate for handlers that receive a web socket message as raw text.
 */
namespace Driven.Models
{
    public delegate void WebSocketMessageReceivedEventHandler(object sender, string message);
}
