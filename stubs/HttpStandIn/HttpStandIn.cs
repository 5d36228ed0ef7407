// Part of the local server stand-ins (compiled into each): answers HTTP requests on localhost.
using System;
using System.Net;
using System.Threading;

namespace HttpStandIn
{
    internal static class Server
    {
        /// <summary>Answers requests on a background thread until the listener is stopped.</summary>
        public static HttpListener Start(string prefix, Action<HttpListenerContext> answer)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    try { answer(listener.GetContext()); }
                    catch (HttpListenerException) { }
                    catch (ObjectDisposedException) { }
                }
            }) { IsBackground = true }.Start();
            return listener;
        }
    }
}
