using System;
using System.Threading.Tasks;
using Driven.Models;

namespace Driven.Platform
{
    /// <summary>
    /// Abstracts out the different ClientWebSocket classes between Xamarin iOS
    /// and Android.
    /// </summary>
    public interface IWebSocketClient : IDisposable
    {
        /// <summary>
        /// Handlers receive each incoming text message.
        /// </summary>
        event WebSocketMessageReceivedEventHandler MessageReceived;
        /// <summary>
        /// Raised when the connection drops without Disconnect being called.
        /// </summary>
        event EventHandler ConnectionLost;

        /// <summary>
        /// Each operation returns false rather than throwing on failure.
        /// </summary>
        System.Threading.Tasks.Task<bool> Connect(Uri url);
        System.Threading.Tasks.Task<bool> Disconnect();
        System.Threading.Tasks.Task<bool> Send(string text);
    }
}
