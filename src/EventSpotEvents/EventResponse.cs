/*
 * Gives a read-only view of an event as the service returns it. Every setter is internal, so all
 * values arrive through Json.NET deserialization driven by JsonProperty. Dates and URLs stay as
 * strings. Status, TimeZoneId and Type are turned from strings into enums by TypeEnumConverter,
 * each using a BiLookup between that enum and its string form.
 */
using Newtonsoft.Json;
using LannoMex.Exceptions;
using LannoMex.Helpers;

namespace LannoMex.EventSpotEvents
{
    public class EventResponse
    {
        [JsonProperty("active_date")]
        public string ActiveDate { get; internal set; }
        /// <summary>
        /// A nested JSON object, deserialized into EventSpotAddress.
        /// </summary>
        [JsonProperty("address")]
        public EventSpotAddress Address { get; internal set; }
        [JsonProperty("created_date")]
        public string CreatedDate { get; internal set; }
        [JsonProperty("deleted_date")]
        public string DeletedDate { get; internal set; }
        [JsonProperty("description")]
        public string Description { get; internal set; }
        [JsonProperty("end_date")]
        public string EndDate { get; internal set; }
        [JsonProperty("event_detail_url")]
        public string EventDetailUrl { get; internal set; }
        [JsonProperty("id")]
        public string Id { get; internal set; }
        [JsonProperty("is_checkin_available")]
        public bool IsCheckinAvailable { get; internal set; }
        [JsonProperty("location")]
        public string Location { get; internal set; }
        [JsonProperty("name")]
        public string Name { get; internal set; }
        [JsonProperty("registration_url")]
        public string RegistrationUrl { get; internal set; }
        [JsonProperty("start_date")]
        public string StartDate { get; internal set; }
        /// <summary>
        /// How a status string missing from the lookup is handled is decided by TypeEnumConverter,
        /// not here.
        /// </summary>
        [JsonProperty("status")]
        [JsonConverter(typeof(TypeEnumConverter<EventSpotStatus, Helpers.BiLookup<EventSpotStatus, string>>))]
        public EventSpotStatus Status { get; internal set; }
        /// <summary>
        /// TimeZone is the type resolved from this file's usings, and it is converted the same way
        /// as Status.
        /// </summary>
        [JsonProperty("time_zone_id")]
        [JsonConverter(typeof(TypeEnumConverter<TimeZone, Helpers.BiLookup<TimeZone, string>>))]
        public TimeZone TimeZoneId { get; internal set; }
        [JsonProperty("title")]
        public string Title { get; internal set; }
        /// <summary>
        /// Filled from the response; an absent key leaves it at zero.
        /// </summary>
        [JsonProperty("total_registered_count")]
        public int TotalRegisteredCount { get; internal set; }
        [JsonProperty("type")]
        [JsonConverter(typeof(TypeEnumConverter<EventSpotType, Helpers.BiLookup<EventSpotType, string>>))]
        public EventSpotType Type { get; internal set; }
    }
}
