/*
 * Adds to the ActivityReport fields the date, link id and link URI of a click, all read from JSON
 * as strings with internal setters.
 */
using Newtonsoft.Json;
using LannoMex.Reports;

namespace LannoMex.ContactTracking
{
    public class ContactClickActivityReport : ActivityReport
    {
        [JsonProperty("click_date")]
        public string ClickDate { get; internal set; }

        [JsonProperty("link_id")]
        public string LinkId { get; internal set; }

        [JsonProperty("link_uri")]
        public string LinkUri { get; internal set; }
    }
}
