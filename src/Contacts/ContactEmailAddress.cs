using System.Collections.Generic;
using LannoMex.Contacts.Validation;
using LannoMex.Exceptions;
using LannoMex.Validation;
using Newtonsoft.Json;

namespace LannoMex.Contacts
{
    /// <summary>
    /// One email address of a contact; Id is set only from service data.
    /// </summary>
    public class ContactEmailAddress : IValidatable
    {
        [JsonProperty("id")]
        public string Id { get; internal set; }

        [JsonProperty("email_address")]
        public string EmailAddress { get; set; }

        [JsonProperty("status")]
        public string Status { get; set; }

        public IEnumerable<ValidationError> Validate()
        {
            return Validator.Validate<ContactEmailAddress, ContactEmailAddressValidator>(this);
        }
    }
}
