/*
 * Holds the open, click, forward and bounce counts for one contact in one campaign. Unlike the
 * other reports it has public setters and does not derive from ActivityReport.
 */
using Newtonsoft.Json;

namespace LannoMex.Reports
{
    public class CampaignActivityReport
    {
        [JsonProperty("campaign_id")]
        public string CampaignId { get; set; }

        [JsonProperty("contact_id")]
        public string ContactId { get; set; }

        [JsonProperty("opens")]
        public int Opens { get; set; }

        [JsonProperty("clicks")]
        public int Clicks { get; set; }

        [JsonProperty("forwards")]
        public int Forwards { get; set; }

        [JsonProperty("bounces")]
        public int Bounces { get; set; }
    }
}
