/*
 * Holds the contact details of an event as plain strings for JSON: email address, name,
 * organisation name and phone number.
 */
using System.Collections.Generic;
using LannoMex.EventSpotEvents.Validation;
using Newtonsoft.Json;
using LannoMex.Exceptions;
using LannoMex.Validation;

namespace LannoMex.EventSpotEvents
{
    [JsonObject("contact")]
    public class EventSpotContact : IValidatable
    {
        [JsonProperty("email_address")]
        public string EmailAddress { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("organization_name")]
        public string OrganizationName { get; set; }

        [JsonProperty("phone_number")]
        public string PhoneNumber { get; set; }

        /// <summary>
        /// Passes the contact to EventSpotContactValidator and returns its errors, with an empty
        /// result meaning none were found.
        /// </summary>
        public IEnumerable<ValidationError> Validate()
        {
            return Validator.Validate<EventSpotContact, EventSpotContactValidator>(this);
        }
    }
}
