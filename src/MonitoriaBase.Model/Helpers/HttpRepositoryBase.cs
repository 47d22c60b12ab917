/*
 * Base for HTTP repositories. Each call builds a new request message, lets the caller add headers
 * or a body through a callback, stamps the shared token and serial headers, and sends with a
 * client from the factory. The request, response and stream are kept on the instance. Callers get
 * JSON or raw bytes back, or read the stored ResponseMessage after a post. Because that state
 * lives in properties, calls on one instance must not overlap.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace MonitoriaBase.Model.Helpers
{
    public abstract class HttpRepositoryBase : IDisposable
    {
        private readonly IHttpClientFactory _clientFactory;

        public HttpRepositoryBase(IHttpClientFactory clientFactory)
        {
            _clientFactory = clientFactory;
        }

        #region Variaveis Internas que reaproveitam a instacia

        /// <summary>
        /// Overwritten by each call. AddHeader and AddBody act on whichever message is current, so
        /// they must run after a call has created it.
        /// </summary>
        internal HttpRequestMessage RequestMessage { get; set; }
        internal HttpClient Client { get; set; }
        public HttpResponseMessage ResponseMessage { get; set; }
        internal System.IO.Stream Stream { get; set; }

        #endregion

        #region Metodos de interacao principais
        /// <summary>
        /// The result is the response body deserialized as JSON into T. No status check is made
        /// before deserializing.
        /// </summary>
        public async Task<T> GetAsync<T>(string uri, Action<HttpRepositoryBase> headers = null)
        {
            RequestMessage = new HttpRequestMessage(HttpMethod.Get, uri);

            // The callback runs after the message exists and before sending, so it can call
            // AddHeader and AddBody on this instance.
            headers?.Invoke(this);

            await SendRequestAsync();

            return JsonConvert.DeserializeObject<T>(await ResponseMessage.Content.ReadAsStringAsync());
        }

        public async Task<Byte[]> GetFileAsync(string uri, Action<HttpRepositoryBase> headers = null)
        {
            RequestMessage = new HttpRequestMessage(HttpMethod.Get, uri);

            headers?.Invoke(this);

            await SendRequestAsync();

            return await ResponseMessage.Content.ReadAsByteArrayAsync();
        }
        #endregion

        #region Metodos de preparação

        /// <summary>
        /// Se chave ou valor forem nulos a chave não será adicionada
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public HttpRepositoryBase AddHeader(string key, string value)
        {
            // Only an empty key is skipped, and a header already present keeps its first value.
            if (string.IsNullOrEmpty(key))
                return this;

            if (!RequestMessage.Headers.Contains(key))
                RequestMessage.Headers.Add(key, value);

            return this;
        }

        public HttpRepositoryBase AddBody(dynamic body)
        {
            if (body == null)
                return this;

            var jsonSerializerSettings = new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore
            };
            string json = "";

            // A string body is sent as is, as already-formed JSON. Anything else is serialized
            // with null properties left out.
            if (!(body is string))
                json = JsonConvert.SerializeObject(body, jsonSerializerSettings);
            else
                json = body;

            RequestMessage.Content = new StringContent(json, Encoding.UTF8, "application/json");

            return this;
        }

        /// <summary>
        /// Sends a POST and returns nothing, so subclasses read ResponseMessage for the result.
        /// </summary>
        protected async Task PostAsync(string uri, Action<HttpRepositoryBase> headers = null)
        {
            RequestMessage = new HttpRequestMessage(HttpMethod.Post, uri);

            headers?.Invoke(this);

            await SendRequestAsync();
        }

        #endregion

        #region Metodos de uso interno
        internal async Task SendRequestAsync()
        {

            // Decrypts the token's timestamp, adds one millisecond and re-encrypts it, so each
            // request carries a different, later value. The new value replaces the static token
            // for the whole process.
            if (TokenHelper.TOKEN != null)
            {
                var beginTimeRequest = CryptographyHelper.GetTokenDate(TokenHelper.TOKEN);
                TokenHelper.TOKEN = CryptographyHelper.Encrypt(beginTimeRequest.AddMilliseconds(1).ToString(CryptographyHelper.DATE_FORMAT));
            }

            // These are added after the caller's headers, so a TK or SR header set in the callback
            // is the one kept.
            AddHeader("TK", TokenHelper.TOKEN);
            AddHeader("SR", TokenHelper.SERIAL);

            // A new client is taken from the injected factory for every request.
            Client = _clientFactory.CreateClient();
            ResponseMessage = await Client.SendAsyncExt(RequestMessage);
            Stream = await ResponseMessage.Content.ReadAsStreamAsync();
        }

        /// <summary>
        /// Releases the stream, response and client from the most recent call. Each is null-checked
        /// because no request may have been sent.
        /// </summary>
        public void Dispose()
        {
            Stream?.Dispose();
            ResponseMessage?.Dispose();
            Client?.Dispose();
        }
        #endregion
    }

    internal static class ExtHelper
    {
        /// <summary>
        /// Thin wrapper that passes the request straight to SendAsync.
        /// </summary>
        internal static async Task<HttpResponseMessage> SendAsyncExt(this HttpClient client, HttpRequestMessage request)
        {
            return await client.SendAsync(request);
        }
    }
}
