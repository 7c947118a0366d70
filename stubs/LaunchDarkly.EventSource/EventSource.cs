// Stand-in for the LaunchDarkly.EventSource package: a server-sent-events client reading a text/event-stream over HttpClient.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace LaunchDarkly.EventSource
{
    public enum ReadyState
    {
        Raw,
        Connecting,
        Open,
        Closed
    }

    public sealed class Configuration
    {
        // connectionTimeout bounds the wait for the response headers; lastEventId is sent as Last-Event-ID on the first connect.
        public Configuration(Uri uri, HttpMessageHandler messageHandler = null, string lastEventId = null, TimeSpan? connectionTimeout = null,
            IDictionary<string, string> requestHeaders = null)
        {
            Uri = uri ?? throw new ArgumentNullException(nameof(uri));
            MessageHandler = messageHandler;
            LastEventId = lastEventId;
            ConnectionTimeout = connectionTimeout;
            RequestHeaders = requestHeaders ?? new Dictionary<string, string>();
        }

        public Uri Uri { get; }

        public HttpMessageHandler MessageHandler { get; }

        public string LastEventId { get; }

        public TimeSpan? ConnectionTimeout { get; }

        public IDictionary<string, string> RequestHeaders { get; }
    }

    public sealed class MessageEvent
    {
        public MessageEvent(string data, string lastEventId)
        {
            Data = data;
            LastEventId = lastEventId;
        }

        public string Data { get; }

        public string LastEventId { get; }
    }

    public sealed class MessageReceivedEventArgs : EventArgs
    {
        public MessageReceivedEventArgs(MessageEvent message, string eventName)
        {
            Message = message;
            EventName = eventName;
        }

        public MessageEvent Message { get; }

        public string EventName { get; }
    }

    public sealed class StateChangedEventArgs : EventArgs
    {
        public StateChangedEventArgs(ReadyState readyState)
        {
            ReadyState = readyState;
        }

        public ReadyState ReadyState { get; }
    }

    public sealed class ExceptionEventArgs : EventArgs
    {
        public ExceptionEventArgs(Exception exception)
        {
            Exception = exception;
        }

        public Exception Exception { get; }
    }

    public class EventSource
    {
        readonly Configuration configuration;
        readonly HttpClient client;
        CancellationTokenSource running;
        string lastEventId;

        public EventSource(Configuration configuration)
        {
            this.configuration = configuration ?? throw new ArgumentNullException(nameof(configuration));
            client = new HttpClient(configuration.MessageHandler ?? new HttpClientHandler()) { Timeout = Timeout.InfiniteTimeSpan };
            lastEventId = configuration.LastEventId;
        }

        public event EventHandler<StateChangedEventArgs> Opened;

        public event EventHandler<MessageReceivedEventArgs> MessageReceived;

        public event EventHandler<ExceptionEventArgs> Error;

        public ReadyState ReadyState { get; private set; } = ReadyState.Raw;

        // Completes once the stream is open (or failed to open); reading goes on in the background until Close or an error.
        public Task StartAsync()
        {
            var run = new CancellationTokenSource();
            if (Interlocked.CompareExchange(ref running, run, null) != null)
            {
                return Task.CompletedTask;
            }
            ReadyState = ReadyState.Connecting;
            var opened = new TaskCompletionSource<bool>();
            Task.Run(() => RunAsync(run, opened));
            return opened.Task;
        }

        // Stops the stream without raising Error; StartAsync may be called again afterwards.
        public void Close()
        {
            var run = Interlocked.Exchange(ref running, null);
            if (run != null)
            {
                run.Cancel();
                ReadyState = ReadyState.Closed;
            }
        }

        async Task RunAsync(CancellationTokenSource run, TaskCompletionSource<bool> opened)
        {
            var token = run.Token;
            try
            {
                using (var response = await ConnectAsync(token))
                using (token.Register(response.Dispose))
                {
                    response.EnsureSuccessStatusCode();
                    var reader = new StreamReader(await response.Content.ReadAsStreamAsync(), Encoding.UTF8);
                    ReadyState = ReadyState.Open;
                    Opened?.Invoke(this, new StateChangedEventArgs(ReadyState.Open));
                    opened.TrySetResult(true);
                    await ReadEventsAsync(reader, token);
                }
                // When the server ends the stream, this stub reports an error and stays closed,
                // where the library reconnects.
                throw new EndOfStreamException("The server closed the event stream");
            }
            catch (Exception exception) when (!token.IsCancellationRequested)
            {
                // No retry follows here: Error ends the run until StartAsync is called again,
                // while the library retries with a backoff.
                if (Interlocked.CompareExchange(ref running, null, run) == run)
                {
                    ReadyState = ReadyState.Closed;
                    Error?.Invoke(this, new ExceptionEventArgs(exception));
                }
            }
            catch (Exception)
            {
                // Closed by Close(): the broken read is expected.
            }
            finally
            {
                opened.TrySetResult(false);
            }
        }

        async Task<HttpResponseMessage> ConnectAsync(CancellationToken token)
        {
            var request = new HttpRequestMessage(HttpMethod.Get, configuration.Uri);
            request.Headers.TryAddWithoutValidation("Accept", "text/event-stream");
            request.Headers.TryAddWithoutValidation("Cache-Control", "no-cache");
            if (!string.IsNullOrEmpty(lastEventId))
            {
                request.Headers.TryAddWithoutValidation("Last-Event-ID", lastEventId);
            }
            foreach (var header in configuration.RequestHeaders)
            {
                request.Headers.TryAddWithoutValidation(header.Key, header.Value);
            }
            using (var connect = CancellationTokenSource.CreateLinkedTokenSource(token))
            {
                if (configuration.ConnectionTimeout.HasValue)
                {
                    connect.CancelAfter(configuration.ConnectionTimeout.Value);
                }
                try
                {
                    return await client.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, connect.Token);
                }
                catch (OperationCanceledException) when (!token.IsCancellationRequested)
                {
                    throw new TimeoutException("No response from " + configuration.Uri + " within " + configuration.ConnectionTimeout);
                }
            }
        }

        // Parses the text/event-stream format: "field: value" lines, an event per blank line, ':' lines are comments.
        async Task ReadEventsAsync(StreamReader reader, CancellationToken token)
        {
            var data = new StringBuilder();
            var eventName = "message";
            string line;
            while ((line = await reader.ReadLineAsync()) != null && !token.IsCancellationRequested)
            {
                if (line.Length == 0)
                {
                    if (data.Length > 0)
                    {
                        var message = new MessageEvent(data.ToString(0, data.Length - 1), lastEventId);
                        MessageReceived?.Invoke(this, new MessageReceivedEventArgs(message, eventName));
                    }
                    data.Clear();
                    eventName = "message";
                    continue;
                }
                if (line[0] == ':')
                {
                    continue;
                }
                var colon = line.IndexOf(':');
                var field = colon < 0 ? line : line.Substring(0, colon);
                var value = colon < 0 ? "" : line.Substring(colon + 1);
                if (value.StartsWith(" "))
                {
                    value = value.Substring(1);
                }
                // Only the data, event and id fields are read here. A retry field, which the
                // library uses to set its reconnect delay, is ignored, as are other field names.
                if (field == "data")
                {
                    data.Append(value).Append('\n');
                }
                else if (field == "event")
                {
                    eventName = value;
                }
                else if (field == "id")
                {
                    lastEventId = value;
                }
            }
        }
    }
}
