/*
 * A contact list model that Newtonsoft.Json maps to and from snake_case keys, and that checks
 * itself against ContactListValidator, whose only rule is a non-empty Name.
 */
using System.Collections.Generic;
using LannoMex.ContactLists.Validation;
using LannoMex.Exceptions;
using LannoMex.Validation;
using Newtonsoft.Json;

namespace LannoMex.ContactLists
{
    /// <summary>
    /// A contact list; the dates are set only from service data.
    /// </summary>
    public class ContactList : IValidatable
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("status")]
        public string Status { get; set; }

        /// <summary>
        /// [JsonProperty] lets Newtonsoft.Json use this internal setter when it reads a response,
        /// while code outside the assembly can only read the value.
        /// </summary>
        [JsonProperty("created_date")]
        public string CreatedDate { get; internal set; }

        [JsonProperty("modified_date")]
        public string ModifiedDate { get; internal set; }

        public IEnumerable<ValidationError> Validate()
        {
            return Validator.Validate<ContactList, ContactListValidator>(this);
        }
    }
}
