/*
 * An event model for create and update requests that Newtonsoft.Json maps to snake_case keys.
 * Type, TimeZoneId and Status go through TypeEnumConverter paired with a BiLookup of the enum and
 * string, the same kind of table that EnumStrings holds for these enums. Members with internal
 * setters are filled from responses and cannot be set by outside callers. Validate runs
 * EventValidator, which requires Name, Title and a valid Contact and checks Address only when it
 * is present.
 */
using System.Collections.Generic;
using LannoMex.Exceptions;
using LannoMex.Helpers;
using LannoMex.Validation;
using Newtonsoft.Json;

namespace LannoMex.EventSpotEvents
{
    /// <summary>
    /// An event as it is created and updated; what only the server sets has an internal setter.
    /// TimeZone here is this library's enum, not the System type.
    /// </summary>
    public class Event : IValidatable
    {
        [JsonProperty("id")]
        public string Id { get; internal set; }
        [JsonProperty("name")]
        public string Name { get; set; }
        [JsonProperty("title")]
        public string Title { get; set; }
        [JsonProperty("description")]
        public string Description { get; set; }
        [JsonProperty("location")]
        public string Location { get; set; }
        /// <summary>
        /// EventSpotType is a value type, so a Type that is never set holds Other, the enum's first
        /// member.
        /// </summary>
        [JsonProperty("type")]
        [JsonConverter(typeof(TypeEnumConverter<EventSpotType, Helpers.BiLookup<EventSpotType, string>>))]
        public EventSpotType Type { get; set; }
        /// <summary>
        /// Start and end dates are plain strings; nothing here parses or orders them.
        /// </summary>
        [JsonProperty("start_date")]
        public string StartDate { get; set; }
        [JsonProperty("end_date")]
        public string EndDate { get; set; }
        /// <summary>
        /// Left unset, TimeZoneId is UsEastern, the first member, whose string in
        /// EnumStrings.TimeZoneStrings is US/Eastern.
        /// </summary>
        [JsonProperty("time_zone_id")]
        [JsonConverter(typeof(TypeEnumConverter<TimeZone, Helpers.BiLookup<TimeZone, string>>))]
        public TimeZone TimeZoneId { get; set; }
        [JsonProperty("is_checkin_available")]
        public bool IsCheckinAvailable { get; set; }
        /// <summary>
        /// Address may stay null; EventValidator checks it only when it is set.
        /// </summary>
        [JsonProperty("address")]
        public EventSpotAddress Address { get; set; }
        [JsonProperty("contact")]
        public EventSpotContact Contact { get; set; }
        /// <summary>
        /// Callers cannot choose Status; until a response sets it, it holds Draft, the member with
        /// value 0.
        /// </summary>
        [JsonProperty("status")]
        [JsonConverter(typeof(TypeEnumConverter<EventSpotStatus, Helpers.BiLookup<EventSpotStatus, string>>))]
        public EventSpotStatus Status { get; internal set; }
        [JsonProperty("created_date")]
        public string CreatedDate { get; internal set; }
        [JsonProperty("active_date")]
        public string ActiveDate { get; internal set; }
        [JsonProperty("deleted_date")]
        public string DeletedDate { get; internal set; }
        [JsonProperty("registration_url")]
        public string RegistrationUrl { get; internal set; }
        [JsonProperty("event_detail_url")]
        public string EventDetailUrl { get; internal set; }
        /// <summary>
        /// An int, so a response without this key leaves the count at 0.
        /// </summary>
        [JsonProperty("total_registered_count")]
        public int TotalRegisteredCount { get; internal set; }

        public IEnumerable<ValidationError> Validate()
        {
            return Validator.Validate<Event, EventValidator>(this);
        }
    }
}
