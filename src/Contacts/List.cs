/*
 * A contact's membership in one list, holding the list id and a status; Validate fails when Id is
 * null, empty or whitespace, while Status is not checked.
 */
using System.Collections.Generic;
using LannoMex.Contacts.Validation;
using LannoMex.Exceptions;
using LannoMex.Validation;
using Newtonsoft.Json;

namespace LannoMex.Contacts
{
    /// <summary>
    /// A list that the contact is on.
    /// </summary>
    public class List : IValidatable
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("status")]
        public string Status { get; set; }

        public IEnumerable<ValidationError> Validate()
        {
            return Validator.Validate<List, ListValidator>(this);
        }
    }
}
