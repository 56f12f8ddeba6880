/*
 * A named custom field of a contact, serialized as name and value; Validate requires only a
 * non-empty Name, so Value may be null or empty and still pass.
 */
using System.Collections.Generic;
using LannoMex.Contacts.Validation;
using LannoMex.Exceptions;
using LannoMex.Validation;
using Newtonsoft.Json;

namespace LannoMex.Contacts
{
    public class CustomField : IValidatable
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("value")]
        public string Value { get; set; }

        public IEnumerable<ValidationError> Validate()
        {
            return Validator.Validate<CustomField, CustomFieldValidator>(this);
        }
    }
}
