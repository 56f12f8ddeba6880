/*
 * A deserialized page of API results plus paging metadata. GetNextPage follows the next link in
 * Meta with this object's own request instance and returns the following page, or an empty result
 * when there is no next link.
 */
using Newtonsoft.Json;
using LannoMex.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace LannoMex.Helpers
{
    public class PaginatedResult<T>
        where T : class, new()
    {
        [JsonProperty("meta")]
        public Meta Meta { get; set; }

        [JsonProperty("results")]
        public IEnumerable<T> Results { get; set; }

        private IWebServiceRequest webServiceRequest;

        public PaginatedResult()
        {
            webServiceRequest = new WebServiceRequest(new Serialization());
        }

        public async Task<PaginatedResult<T>> GetNextPage(ICyteTraSettings settings)
        {
            // When there is no next link, the returned object has null Meta and Results, which a
            // paging loop can use as its stop signal.
            if (Meta?.Pagination?.NextLink == null)
                return new PaginatedResult<T>();

            // Remove the api version from the nextlink
            string nextLinkPage = string.Format("{0}{1}&api_key={2}", settings.BaseUrl, Meta.Pagination.NextLink.Replace("/v2/", ""), settings.ApiKey);

            // The URL is BaseUrl, then NextLink with "/v2/" removed, then "&api_key=" and the key.
            // For example, "/v2/a?next=b" becomes BaseUrl + "a?next=b&api_key=KEY", which relies
            // on the link already carrying a query string.
            return await webServiceRequest.GetDeserializedAsync<PaginatedResult<T>>(new Uri(nextLinkPage), settings.AuthToken);
        }
    }
}
