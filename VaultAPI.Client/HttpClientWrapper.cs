using System;
using System.Net.Http;

namespace VaultAPI.Client
{
    /// <summary>
    /// HttpClient wrapper to client code can distinguish between managed HttpClient instances (that shouldn't be disposed)
    /// and unmanaged HttpClient instances that must be disposed
    /// </summary>
    internal class HttpClientWrapper : IDisposable
    {
        private HttpClient httpClient;
        private bool closeClient;

        /// <summary>
        /// closeClient true means this wrapper owns the client and disposes it; false leaves a
        /// shared client open.
        /// </summary>
        public HttpClientWrapper(HttpClient httpClient, bool closeClient)
        {
            this.httpClient = httpClient;
            this.closeClient = closeClient;
        }

        public HttpClient HttpClient
        {
            get { return httpClient; }
        }

        public void Dispose()
        {
            // A shared client passed with false must not be disposed here, or later calls using it
            // would fail.
            if (closeClient)
                httpClient?.Dispose();
        }
    }
}
