/*
 * Holds the fields common to per-event activity reports: the activity type, campaign id, contact
 * id and email address. The click and bounce report classes derive from it, and all setters here
 * are internal.
 */
using Newtonsoft.Json;

namespace LannoMex.Reports
{
    [JsonObject("results")]
    public class ActivityReport
    {
        [JsonProperty("activity_type")]
        public string ActivityType { get; internal set; }

        [JsonProperty("campaign_id")]
        public string CampaignId { get; internal set; }

        [JsonProperty("contact_id")]
        public string ContactId { get; internal set; }

        [JsonProperty("email_address")]
        public string EmailAddress { get; internal set; }
    }
}
