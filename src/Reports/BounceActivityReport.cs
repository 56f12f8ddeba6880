/*
 * Adds to ActivityReport the code, date, description and message of a bounce, all as strings with
 * internal setters.
 */
using Newtonsoft.Json;

namespace LannoMex.Reports
{
    public class BounceActivityReport : ActivityReport
    {
        [JsonProperty("bounce_code")]
        public string BounceCode { get; internal set; }

        [JsonProperty("bounce_date")]
        public string BounceDate { get; internal set; }

        [JsonProperty("bounce_description")]
        public string BounceDescription { get; internal set; }

        [JsonProperty("bounce_message")]
        public string BounceMessage { get; internal set; }
    }
}
