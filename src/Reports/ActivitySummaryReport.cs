/*
 * Holds six counters read from JSON for a set of emails: sends, opens, clicks, forwards,
 * unsubscribes and bounces. Absent keys read as 0, and ContactActivitySummaryReport adds a contact
 * id on top.
 */
using Newtonsoft.Json;

namespace LannoMex.Reports
{
    public class ActivitySummaryReport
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
    }
}
