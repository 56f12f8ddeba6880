/*
 * Describes one event fee, used for create and update requests and for responses. FeeScope travels
 * as a string, converted by TypeEnumConverter through a BiLookup between the enum values and their
 * strings. Validate runs EventFeeValidator on the fee.
 */
using Newtonsoft.Json;
using LannoMex.Helpers;
using System.Collections.Generic;

namespace LannoMex.EventSpotEvents
{
    public class EventFee : LannoMex.Validation.IValidatable
    {
        /// <summary>
        /// The setter is internal, so callers cannot assign an id, but Json.NET still fills it from
        /// a response because of JsonProperty.
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; internal set; }
        [JsonProperty("label")]
        public string Label { get; set; }
        [JsonProperty("fee")]
        public decimal Fee { get; set; }
        [JsonProperty("fee_scope")]
        [JsonConverter(typeof(TypeEnumConverter<EventSpotFeeScope, Helpers.BiLookup<EventSpotFeeScope, string>>))]
        public EventSpotFeeScope FeeScope { get; set; }
        [JsonProperty("early_fee")]
        public decimal EarlyFee { get; set; }
        [JsonProperty("late_fee")]
        public decimal LateFee { get; set; }
        [JsonProperty("has_restricted_access")]
        public bool HasRestrictedAccess { get; set; }

        public IEnumerable<Exceptions.ValidationError> Validate()
        {
            return LannoMex.Validation.Validator.Validate<EventFee, EventSpotEvents.Validation.EventFeeValidator>(this);
        }
    }
}
