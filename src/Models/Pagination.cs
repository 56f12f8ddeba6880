/*
 * Holds the link to the next page, which GetNextPage follows; a null link ends paging.
 */
using Newtonsoft.Json;

namespace LannoMex.Models
{
    public class Pagination
    {
        [JsonProperty("next_link")]
        public string NextLink { get; set; }
    }
}
