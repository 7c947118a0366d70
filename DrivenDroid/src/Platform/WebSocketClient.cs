/*
 * Wraps a ClientWebSocket that sends text messages and raises MessageReceived for each complete
 * UTF-8 message received. Connect opens a fresh socket and token source and starts a long-running
 * receive loop that runs while the socket is open. A receive failure disposes the socket, cancels
 * the token source and raises ConnectionLost. Send, Disconnect and Dispose all use the socket and
 * token source that Connect created, so Connect must run first.
 */
using System;
using System.Linq;
using System.Net.WebSockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Driven.Models;
using Driven.Service;

namespace Driven.Droid.Platform
{
    public class WebSocketClient : Driven.Platform.IWebSocketClient, IDisposable
    {
        private ClientWebSocket webSocket;
        private CancellationTokenSource cancellationTokenSource;
        private CancellationToken cancellationToken;
        private Task receiveTask;
        private bool disposedValue;
        /// <summary>
        /// Allows one send at a time, since ClientWebSocket supports only one outstanding send
        /// operation.
        /// </summary>
        private readonly SemaphoreSlim sendLock = new SemaphoreSlim(1, 1);

        public event WebSocketMessageReceivedEventHandler MessageReceived;
        public event EventHandler ConnectionLost;

        public WebSocketClient()
        {
        }

        public async Task<bool> Connect(Uri uri)
        {
            Logger.Add($"Connecting WebSocket: {uri}");

            cancellationTokenSource = new CancellationTokenSource();
            cancellationToken = cancellationTokenSource.Token;
            webSocket = new ClientWebSocket();

            // A failed connect is logged and returns false without starting the receive loop.
            try
            {
                await webSocket.ConnectAsync(uri, cancellationToken);
            } catch (Exception ex)
            {
                Logger.AddException(ex);
                return false;
            }

            // The outer loop handles one message per pass and repeats while the socket reports
            // Open; the inner loop gathers frames until EndOfMessage.
            receiveTask = new Task(async () => 
            {
                bool failed = false;
                do
                {
                    Logger.Add("Waiting for a websocket message");
                    // A new 100 KB buffer per message; each ReceiveAsync writes after the bytes
                    // already received for this message, so frames are appended in order.
                    ArraySegment<Byte> buffer = WebSocket.CreateClientBuffer(1024 * 100, 1024);
                    int received = 0;
                    bool endOfMessage = false;
                    while (!endOfMessage)
                    {
                        Logger.Add("Inside endOfMessage while loop");
                        WebSocketReceiveResult result = null;
                        // Need to use CancellationTokenSource instead of CancellationToken.None, otherwise calling webSocket.Dispose() elsewhere won't cause the ReceiveAsync call to throw
                        CancellationTokenSource receiveCancellationTokenSource = new CancellationTokenSource();
                        try
                        {
                            // The segment starts after the bytes already received and shrinks by
                            // them. With 40 KB already read, the next read writes at offset 40 KB
                            // with 60 KB of room, and a following 30 KB frame leaves received at
                            // 70 KB.
                            result = await webSocket.ReceiveAsync(new ArraySegment<Byte>(buffer.Array, buffer.Offset + received, buffer.Count - received), receiveCancellationTokenSource.Token);
                        }
                        catch (WebSocketException ex)
                        {
                            Logger.AddException(ex);
                            failed = true;
                        }

                        // On failure the partial message is dropped, and ConnectionLost tells
                        // subscribers the connection is gone.
                        if (failed)
                        {
                            Logger.Add("Disposing websocket, invoking ConnectionLost");
                            webSocket.Dispose();
                            cancellationTokenSource.Cancel();
                            ConnectionLost?.Invoke(this, new EventArgs());
                            break;
                        }

                        // Count is the bytes this read added; received is the running total used
                        // as the next offset and as the decode length.
                        received += result.Count;
                        if (result.EndOfMessage)
                            endOfMessage = true;

                        result = null;
                    }
                    if (!failed)
                        MessageReceived?.Invoke(this, Encoding.UTF8.GetString(buffer.Array, buffer.Offset, received));

                } while (webSocket != null && webSocket.State == WebSocketState.Open);

                Logger.Add("Websocket not open, not waiting for any more messages");
            }, cancellationToken, TaskCreationOptions.LongRunning);

            receiveTask.Start();
            return true;
        }

        public async Task<bool> Disconnect()
        {
            Logger.Add("Disconnecting WebSocket");
            // If Connect has not run, the null token source throws inside the try, so the call
            // logs and returns false.
            try
            {
                cancellationTokenSource.Cancel();//cancels the receive, but that's not what closes the websocket

                // A token from a fresh source is never cancelled, so the close handshake is not
                // cut short by the cancel above.
                CancellationToken neverCancel = new CancellationTokenSource().Token;
                if (webSocket?.State == WebSocketState.Open) //Will throw exception if you try to close websocket that's already closed
                {
                    await webSocket.CloseAsync(WebSocketCloseStatus.NormalClosure, "", neverCancel); 
                }
            } catch (Exception ex)
            {
                Logger.AddException(ex);
                return false;
            }
            return true;
        }

        public async Task<bool> Send(string text)
        {
            // Checked before taking the lock, so a closed socket returns false at once.
            if (webSocket.State != WebSocketState.Open) return false;

            await sendLock.WaitAsync();
            try
            {
                var encoded = Encoding.UTF8.GetBytes(text);
                var buffer = new ArraySegment<byte>(encoded);
                try
                {
                    // The whole text goes out as one final text frame.
                    await webSocket.SendAsync(buffer, WebSocketMessageType.Text, true, CancellationToken.None);
                }
                catch (WebSocketException ex)
                {
                    // Send failures are logged and the method returns false.
                    Logger.AddException(ex);
                    return false;
                }
            }
            finally
            {
                // Released in finally so the early false return and any other exception still free
                // the lock.
                sendLock.Release();
            }
            return true;
        }

        protected virtual void Dispose(bool disposing)
        {
            // disposedValue makes repeat calls do nothing.
            if (!disposedValue)
            {
                if (disposing)
                {
                    cancellationTokenSource.Cancel();

                    //closes it very slowing and messily, messed up our channel resuming on Android
                    if (webSocket?.State == WebSocketState.Open) webSocket.CloseAsync(WebSocketCloseStatus.Empty, "", cancellationToken); 
                    webSocket.Dispose();
                }

                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }
    }
}
