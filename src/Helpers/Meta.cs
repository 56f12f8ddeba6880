/*
 * Carries the pagination details of a listing response.
 */
using LannoMex.Models;
using Newtonsoft.Json;

namespace LannoMex.Helpers
{
    public class Meta
    {
        [JsonProperty("pagination")]
        public Pagination Pagination { get; set; }
    }
}
