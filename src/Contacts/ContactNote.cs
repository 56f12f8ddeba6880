using System.Collections.Generic;
using LannoMex.Contacts.Validation;
using LannoMex.Exceptions;
using LannoMex.Validation;
using Newtonsoft.Json;

namespace LannoMex.Contacts
{
    /// <summary>
    /// A note on a contact; Id and CreatedDate are set only from service data.
    /// </summary>
    public class ContactNote : IValidatable
    {
        [JsonProperty("id")]
        public string Id { get; internal set; }

        [JsonProperty("note")]
        public string Note { get; set; }

        [JsonProperty("created_date")]
        public string CreatedDate { get; internal set; }

        public IEnumerable<ValidationError> Validate()
        {
            return Validator.Validate<ContactNote, ContactNoteValidator>(this);
        }
    }
}
