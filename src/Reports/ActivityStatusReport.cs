/*
 * Holds the status of an activity read from JSON, with counts as int and every other field as a
 * raw string, including status and type.
 */
using Newtonsoft.Json;

namespace LannoMex.Reports
{
    public class ActivityStatusReport
    {
        [JsonProperty("contact_count")]
        public int ContactCount { get; internal set; }

        /// <summary>
        /// The key is "CreatedDate" in Pascal case, so a created_date member would not fill it.
        /// </summary>
        [JsonProperty("CreatedDate")]
        public string CreatedDate { get; internal set; }

        [JsonProperty("error_count")]
        public int ErrorCount { get; internal set; }

        [JsonProperty("finish_date")]
        public string FinishDate { get; internal set; }

        [JsonProperty("id")]
        public string Id { get; internal set; }

        [JsonProperty("start_date")]
        public string StartDate { get; internal set; }

        /// <summary>
        /// Kept as strings here, while ActivityStatus maps the same keys onto enums.
        /// </summary>
        [JsonProperty("status")]
        public string Status { get; internal set; }

        [JsonProperty("type")]
        public string Type { get; internal set; }
    }
}
