/*
 * Holds the id, the type as a BulkActivityType enum, and the counts read from JSON for one bulk
 * activity, with internal setters only.
 */
using Helpers = LannoMex.Helpers;
using Newtonsoft.Json;

namespace LannoMex.BulkActivities
{
    public class BulkActivityResponse
    {
        [JsonProperty("id")]
        public string Id { get; internal set; }

        [JsonProperty("type")]
        [JsonConverter(typeof(Helpers.TypeEnumConverter<Helpers.BulkActivityType, Helpers.BiLookup<Helpers.BulkActivityType, string>>))]
        public Helpers.BulkActivityType Type { get; internal set; }

        /// <summary>
        /// Both counts are strings here, while ActivityStatus reads the same keys as int.
        /// </summary>
        [JsonProperty("contact_count")]
        public string ContactCount { get; internal set; }

        [JsonProperty("error_count")]
        public string ErrorCount { get; internal set; }
    }
}
