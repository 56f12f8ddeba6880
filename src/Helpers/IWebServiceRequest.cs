/*
 * Declares the HTTP calls the library makes. Each takes the target Uri and a token, and the typed
 * calls give back the response body deserialized into the result type.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace LannoMex.Helpers
{
    internal interface IWebServiceRequest
    {
        Task<T> GetDeserializedAsync<T>(Uri uri, string token);

        Task<TResult> PostDeserializedAsync<TBody, TResult>(Uri uri, string token, TBody body);

        Task<TResult> PutDeserializedAsync<TBody, TResult>(Uri uri, string token, TBody body);

        Task<TResult> PatchDeserializedAsync<TBody, TResult>(Uri uri, string token, TBody body);

        Task DeleteAsync(Uri uri, string token);

        /// <summary>
        /// Unlike the others, returns the raw response for the caller to read.
        /// </summary>
        Task<HttpResponseMessage> PostMultipartAsync(Uri uri, string token, IEnumerable<KeyValuePair<string, object>> data);
    }
}
