/*
 * Implements IWebServiceRequest on one shared HttpClient. The public verbs only choose an
 * HttpMethod and, when there is a body, wrap it as UTF-8 JSON through Serialization. All of them
 * end in SendAsync, which attaches the token and checks the status, and the typed ones then read
 * and deserialize the body in SendDeserializedAsync. PostMultipartAsync alone builds form-data
 * content and hands back the raw response.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using LannoMex.Exceptions;
using LannoMex.Models;

namespace LannoMex.Helpers
{
    /// <summary>
    /// Sends each request with the token as a Bearer header. A success body is deserialized, an
    /// empty one gives default; any other status throws a WebServiceException with the errors of
    /// the body.
    /// </summary>
    internal class WebServiceRequest : IWebServiceRequest
    {
        /// <summary>
        /// Static, so all instances share one client and its connections. The token goes on each
        /// request's own headers, never on the shared client's defaults.
        /// </summary>
        private static readonly HttpClient Client = new HttpClient();

        private readonly Serialization serialization;

        public WebServiceRequest(Serialization serialization)
        {
            this.serialization = serialization;
        }

        public Task<T> GetDeserializedAsync<T>(Uri uri, string token)
        {
            return SendDeserializedAsync<T>(HttpMethod.Get, uri, token, null);
        }

        public Task<TResult> PostDeserializedAsync<TBody, TResult>(Uri uri, string token, TBody body)
        {
            return SendDeserializedAsync<TResult>(HttpMethod.Post, uri, token, JsonContent(body));
        }

        public Task<TResult> PutDeserializedAsync<TBody, TResult>(Uri uri, string token, TBody body)
        {
            return SendDeserializedAsync<TResult>(HttpMethod.Put, uri, token, JsonContent(body));
        }

        public Task<TResult> PatchDeserializedAsync<TBody, TResult>(Uri uri, string token, TBody body)
        {
            return SendDeserializedAsync<TResult>(HttpMethod.Patch, uri, token, JsonContent(body));
        }

        public Task DeleteAsync(Uri uri, string token)
        {
            return SendAsync(HttpMethod.Delete, uri, token, null);
        }

        /// <summary>
        /// String values go as text parts; a byte[] goes as a file part named by the "file_name"
        /// value.
        /// </summary>
        public Task<HttpResponseMessage> PostMultipartAsync(Uri uri, string token, IEnumerable<KeyValuePair<string, object>> data)
        {
            // Found once, so every byte[] part gets the same file name. With no "file_name" key,
            // the default pair's null Value leaves it null. The loop also sends the "file_name"
            // pair itself as a text part.
            var fileName = data.FirstOrDefault(pair => pair.Key == "file_name").Value as string;
            var content = new MultipartFormDataContent();

            foreach (var pair in data)
            {
                if (pair.Value is byte[] bytes)
                {
                    content.Add(new ByteArrayContent(bytes), pair.Key, fileName);
                }
                else
                {
                    // Convert.ToString turns numbers and enums into text, and a null value into an
                    // empty string.
                    content.Add(new StringContent(Convert.ToString(pair.Value)), pair.Key);
                }
            }

            return SendAsync(HttpMethod.Post, uri, token, content);
        }

        private HttpContent JsonContent<TBody>(TBody body)
        {
            return new StringContent(serialization.Serialize(body), Encoding.UTF8, "application/json");
        }

        private async Task<T> SendDeserializedAsync<T>(HttpMethod method, Uri uri, string token, HttpContent content)
        {
            var response = await SendAsync(method, uri, token, content);
            var body = await response.Content.ReadAsStringAsync();

            // A blank body, such as a 204 gives, yields default(T) without calling the
            // deserializer; that is null for reference types.
            return string.IsNullOrWhiteSpace(body) ? default(T) : serialization.Deserialize<T>(body);
        }

        private async Task<HttpResponseMessage> SendAsync(HttpMethod method, Uri uri, string token, HttpContent content)
        {
            var request = new HttpRequestMessage(method, uri) { Content = content };
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);

            var response = await Client.SendAsync(request);

            if (!response.IsSuccessStatusCode)
            {
                var body = await response.Content.ReadAsStringAsync();
                // The error body is read as a JSON array of EndpointError. A literal null falls
                // back to an empty list, but text that is not such an array throws from
                // Deserialize before the WebServiceException is built.
                var errors = serialization.Deserialize<List<EndpointError>>(body) ?? new List<EndpointError>();

                throw new WebServiceException(response.StatusCode, errors);
            }

            return response;
        }
    }
}
