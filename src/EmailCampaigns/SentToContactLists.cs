/*
 * Holds one contact list id that a campaign was sent to, read from JSON.
 */
using Newtonsoft.Json;

namespace LannoMex.EmailCampaigns
{
    [JsonObject("sent_to_contact_lists")]
    public class SentToContactLists
    {
        [JsonProperty("id")]
        public string Id { get; set; }
    }
}
