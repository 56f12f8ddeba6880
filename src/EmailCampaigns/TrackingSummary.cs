/*
 * Holds per-campaign tracking counts read from JSON. Json.NET fills the internal setters because
 * of JsonProperty. A key missing from the response leaves its count at zero.
 */
using Newtonsoft.Json;


namespace LannoMex.EmailCampaigns
{
    [JsonObject("tracking_summary")]
    public class TrackingSummary
    {
        [JsonProperty("sends")]
        public int Sends { get; internal set; }
        [JsonProperty("opens")]
        public int Opens { get; internal set; }
        [JsonProperty("clicks")]
        public int Clicks { get; internal set; }
        [JsonProperty("forwards")]
        public int Forwards { get; internal set; }
        [JsonProperty("unsubscribes")]
        public int Unsubscribes { get; internal set; }
        [JsonProperty("bounces")]
        public int Bounces { get; internal set; }
        [JsonProperty("spam_count")]
        public int SpamCount { get; internal set; }
    }
}
