/*
 * Holds one per-line error from a bulk activity. It is read from the JSON keys for the email
 * address, the source line number and the message.
 */
using Newtonsoft.Json;

namespace LannoMex.BulkActivities
{
    [JsonObject("errors")]
    public class ActivityError
    {
        [JsonProperty("email_address")]
        public string EmailAddress { get; set; }
        [JsonProperty("line_number")]
        public int LineNumber { get; set; }
        [JsonProperty("message")]
        public string Message { get; set; }
    }
}
