using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;

namespace VaultAPI.Client.Requests
{
    /// <summary>
    /// Base of the request classes: sends one call to the server named by serverPath and reads the
    /// answer as TAnswer. Failures become the exceptions VaultClient handles.
    /// </summary>
    public abstract class ApiRequest<TAnswer>
    {
        private readonly string serverPath;
        private readonly HttpClient client;
        private readonly HttpMethod method;
        private readonly string path;
        private readonly object body;

        /// <summary>
        /// body is sent as JSON, or as it is when it is already HttpContent (a token form).
        /// </summary>
        protected ApiRequest(string serverPath, HttpClient client, HttpMethod method, string path, object body = null)
        {
            this.serverPath = serverPath;
            this.client = client;
            this.method = method;
            this.path = path;
            this.body = body;
        }

        /// <summary>
        /// A full https URL matching Constants.RegExpForUrl is used as it is; a bare account name
        /// goes into Constants.ProductionHostName.
        /// </summary>
        public static string GetServerAddress(string serverPath)
        {
            return Regex.IsMatch(serverPath, Constants.RegExpForUrl)
                ? serverPath
                : string.Format(Constants.ProductionHostName, serverPath);
        }

        /// <summary>
        /// Sends the call with the given client, or with an own one when it is null, and returns the
        /// answer read by Read (or by ReadFailure for a failed status the request knows).
        /// </summary>
        public object Send()
        {
            HttpClient httpClient = client ?? new HttpClient();
            try
            {
                var message = new HttpRequestMessage(method, GetServerAddress(serverPath).TrimEnd('/') + "/" + path.TrimStart('/'));
                message.Content = body == null ? null
                    : body as HttpContent ?? new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
                AddHeaders(message);

                HttpResponseMessage response;
                try
                {
                    response = httpClient.SendAsync(message).Result;
                }
                catch (AggregateException ex)
                {
                    throw new LostInternetConnectionException(ex.GetBaseException().Message, ex);
                }

                string text = response.Content == null ? null : response.Content.ReadAsStringAsync().Result;
                if (!response.IsSuccessStatusCode)
                    return ReadFailure(response.StatusCode, text) ?? throw Failure(response.StatusCode, text);

                return Read(Deserialize<TAnswer>(text));
            }
            finally
            {
                if (client == null)
                    httpClient.Dispose();
            }
        }

        protected virtual void AddHeaders(HttpRequestMessage message)
        {
        }

        /// <summary>
        /// Turns the answer into what the caller casts Send's result to.
        /// </summary>
        protected virtual object Read(TAnswer answer)
        {
            return answer;
        }

        /// <summary>
        /// Answer for a failed status that the call reports as a result; null throws Failure.
        /// </summary>
        protected virtual object ReadFailure(HttpStatusCode status, string text)
        {
            return null;
        }

        protected virtual Exception Failure(HttpStatusCode status, string text)
        {
            string message = $"{(int)status} {status}: {text}";
            if (status == HttpStatusCode.Unauthorized)
                return new UnauthorizedAPIAccessException(message);
            if (status == HttpStatusCode.Forbidden)
                return new IPRestrictedException(message);
            if ((int)status >= 500)
                return new ServerUnavailableException(message);
            return new HttpRequestException(message);
        }

        protected static T Deserialize<T>(string text)
        {
            try
            {
                return JsonConvert.DeserializeObject<T>(text ?? string.Empty);
            }
            catch (JsonException ex)
            {
                throw new DeserializationException(ex.Message);
            }
        }

        /// <summary>
        /// Form body of the token calls, from name/value pairs; null values are left out.
        /// </summary>
        protected static HttpContent Form(params string[] namesAndValues)
        {
            var fields = new List<KeyValuePair<string, string>>();
            for (int i = 0; i + 1 < namesAndValues.Length; i += 2)
            {
                if (namesAndValues[i + 1] != null)
                    fields.Add(new KeyValuePair<string, string>(namesAndValues[i], namesAndValues[i + 1]));
            }

            return new FormUrlEncodedContent(fields);
        }

        /// <summary>
        /// Escapes a value placed into a query string of Constants.
        /// </summary>
        protected static string Escape(string value)
        {
            return Uri.EscapeDataString(value ?? string.Empty);
        }
    }
}
