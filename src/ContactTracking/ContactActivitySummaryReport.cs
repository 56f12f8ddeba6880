/*
 * Adds to the summary counts of ActivitySummaryReport the id of the contact they belong to.
 */
using Newtonsoft.Json;
using LannoMex.Reports;

namespace LannoMex.ContactTracking
{
    public class ContactActivitySummaryReport : ActivitySummaryReport
    {
        [JsonProperty("contact_id")]
        public string ContactId { get; internal set; }
    }
}
