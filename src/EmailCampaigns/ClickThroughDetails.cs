/*
 * Holds per-link click results for an email campaign. The setters are internal, and JsonProperty
 * still lets Json.NET fill them during deserialization.
 */
using Newtonsoft.Json;

namespace LannoMex.EmailCampaigns
{
    [JsonObject("click_through_details")]
    public class ClickThroughDetails
    {
        [JsonProperty("click_count")]
        public int ClickCount { get; internal set; }
        [JsonProperty("url")]
        public string Url { get; internal set; }
        [JsonProperty("url_uid")]
        public string UrlUid { get; internal set; }
    }
}
