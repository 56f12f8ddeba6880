/*
 * Holds the location of an event for JSON in both directions: street lines, city, state, postal
 * code, country name and code, and coordinates. Validate passes the address to
 * EventSpotAddressValidator and returns its errors. All setters are public.
 */
using Helpers = LannoMex.Helpers;
using System.Collections.Generic;
using LannoMex.EventSpotEvents.Validation;
using Newtonsoft.Json;
using LannoMex.Exceptions;
using LannoMex.Validation;

namespace LannoMex.EventSpotEvents
{
    [JsonObject("address")]
    public class EventSpotAddress : IValidatable
    {
        [JsonProperty("line1")]
        public string Line1 { get; set; }

        [JsonProperty("line2")]
        public string Line2 { get; set; }

        [JsonProperty("line3")]
        public string Line3 { get; set; }

        [JsonProperty("city")]
        public string City { get; set; }

        [JsonProperty("state")]
        public string State { get; set; }

        [JsonProperty("state_code")]
        public string StateCode { get; set; }

        [JsonProperty("postal_code")]
        public string PostalCode { get; set; }

        /// <summary>
        /// The country name is a plain string, kept apart from the CountryCode enum below.
        /// </summary>
        [JsonProperty("country")]
        public string Country { get; set; }

        /// <summary>
        /// Mapped onto CountryCode by a converter built from the enum type and a lookup between
        /// that enum and strings.
        /// </summary>
        [JsonProperty("country_code")]
        [JsonConverter(typeof(Helpers.TypeEnumConverter<Helpers.CountryCode, Helpers.BiLookup<Helpers.CountryCode, string>>))]
        public Helpers.CountryCode CountryCode { get; set; }

        /// <summary>
        /// Latitude and longitude are non-nullable floats, so an absent value reads as 0.
        /// </summary>
        [JsonProperty("latitude")]
        public float Latitude { get; set; }

        [JsonProperty("longitude")]
        public float Longitude { get; set; }

        /// <summary>
        /// An empty result means the address passed EventSpotAddressValidator.
        /// </summary>
        public IEnumerable<ValidationError> Validate()
        {
            return Validator.Validate<EventSpotAddress, EventSpotAddressValidator>(this);
        }
    }
}
