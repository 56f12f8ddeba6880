/*
 * Holds the state of one bulk activity as Newtonsoft.Json reads it: contact and error counts, the
 * error list, file name, dates, id, and a status and type turned into enums. Every setter is
 * internal, so code outside the assembly can only read the values, and the JsonProperty attributes
 * let the deserialiser fill them anyway.
 */
using System.Collections.Generic;
using Helpers = LannoMex.Helpers;
using Newtonsoft.Json;

namespace LannoMex.BulkActivities
{
    public class ActivityStatus
    {
        [JsonProperty("contact_count")]
        public int ContactCount { get; internal set; }

        /// <summary>
        /// The key is spelled "CreatedDate" rather than snake_case like the keys around it, so a
        /// member named created_date would not fill this property.
        /// </summary>
        [JsonProperty("CreatedDate")]
        public string CreatedDate { get; internal set; }

        [JsonProperty("error_count")]
        public int ErrorCount { get; internal set; }

        [JsonProperty("errors")]
        public IEnumerable<ActivityError> Errors { get; internal set; }

        [JsonProperty("file_name")]
        public string FileName { get; internal set; }

        /// <summary>
        /// Dates are kept as the raw JSON strings and are not parsed here.
        /// </summary>
        [JsonProperty("finish_date")]
        public string FinishDate { get; internal set; }

        [JsonProperty("id")]
        public string Id { get; internal set; }

        [JsonProperty("start_date")]
        public string StartDate { get; internal set; }

        /// <summary>
        /// The converter is given the enum type and a lookup between that enum and strings, and is
        /// used to map the JSON value onto BulkActivityStatus.
        /// </summary>
        [JsonProperty("status")]
        [JsonConverter(typeof(Helpers.TypeEnumConverter<Helpers.BulkActivityStatus, Helpers.BiLookup<Helpers.BulkActivityStatus, string>>))]
        public Helpers.BulkActivityStatus Status { get; internal set; }

        [JsonProperty("type")]
        [JsonConverter(typeof(Helpers.TypeEnumConverter<Helpers.BulkActivityType, Helpers.BiLookup<Helpers.BulkActivityType, string>>))]
        public Helpers.BulkActivityType Type { get; internal set; }
    }
}
