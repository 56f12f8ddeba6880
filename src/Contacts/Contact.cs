/*
 * Models a contact as exchanged in JSON: names, phones, dates, status and collections of
 * addresses, custom fields, email addresses, lists and notes. Most setters are public so callers
 * can build a contact to send. ModifiedDate, Source, SourceDetails and Status have internal
 * setters and come only from deserialisation or assembly code. Validate gathers the errors of the
 * contact itself and of every item in its collections into one list.
 */
using System.Collections.Generic;
using LannoMex.Contacts.Validation;
using Helpers = LannoMex.Helpers;
using Newtonsoft.Json;
using LannoMex.Exceptions;
using LannoMex.Validation;
namespace LannoMex.Contacts
{
    [JsonObject("results")]
    public class Contact : IValidatable
    {
        [JsonProperty("addresses")]
        public IEnumerable<Address> Addresses { get; set; }

        [JsonProperty("cell_phone")]
        public string CellPhone { get; set; }

        [JsonProperty("company_name")]
        public string CompanyName { get; set; }

        /// <summary>
        /// Nullable, so an absent value stays null instead of reading as false.
        /// </summary>
        [JsonProperty("confirmed")]
        public bool? Confirmed { get; set; }

        [JsonProperty("created_date")]
        public string CreatedDate { get; set; }

        [JsonProperty("custom_fields")]
        public IEnumerable<CustomField> CustomFields { get; set; }

        [JsonProperty("email_addresses")]
        public IEnumerable<ContactEmailAddress> EmailAddresses { get; set; }

        [JsonProperty("fax")]
        public string Fax { get; set; }

        [JsonProperty("first_name")]
        public string FirstName { get; set; }

        [JsonProperty("home_phone")]
        public string HomePhone { get; set; }

        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("job_title")]
        public string JobTitle { get; set; }

        [JsonProperty("last_name")]
        public string LastName { get; set; }

        [JsonProperty("lists")]
        public IEnumerable<List> Lists { get; set; }

        /// <summary>
        /// Unlike CreatedDate, this date has an internal setter and cannot be set by callers.
        /// </summary>
        [JsonProperty("modified_date")]
        public string ModifiedDate { get; internal set; }

        [JsonProperty("notes")]
        public IEnumerable<ContactNote> Notes { get; set; }

        [JsonProperty("prefix_name")]
        public string PrefixName { get; set; }

        [JsonProperty("source")]
        public string Source { get; internal set; }

        [JsonProperty("source_details")]
        public string SourceDetails { get; internal set; }

        /// <summary>
        /// Mapped onto ContactStatus by a converter built from the enum type and a lookup between
        /// that enum and strings.
        /// </summary>
        [JsonProperty("status")]
        [JsonConverter(typeof(Helpers.TypeEnumConverter<Helpers.ContactStatus, Helpers.BiLookup<Helpers.ContactStatus, string>>))]
        public Helpers.ContactStatus Status { get; internal set; }

        [JsonProperty("work_phone")]
        public string WorkPhone { get; set; }

        /// <summary>
        /// Errors come in a fixed order: first the ContactValidator results for the contact, then
        /// those of each address, custom field, email address, list and note, in collection order.
        /// An empty list means every part passed. UpdateContactModel.Validate calls this, so a
        /// contact sent for update is checked the same way.
        /// </summary>
        public IEnumerable<ValidationError> Validate()
        {
            var validationErrors = new List<ValidationError>();
            validationErrors.AddRange(
                Validator.Validate<Contact, LannoMex.Contacts.Validation.ContactValidator>(this));

            // A null collection is skipped, but a null item inside a collection throws when its
            // Validate is called. The same holds for the four checks below.
            if (this.Addresses != null)
            {
                foreach (var address in Addresses)
                {
                    validationErrors.AddRange(address.Validate());
                }
            }

            if (this.CustomFields != null)
            {
                foreach (var customField in CustomFields)
                {
                    validationErrors.AddRange(customField.Validate());
                }
            }

            if (this.EmailAddresses != null)
            {
                foreach (var emailAddress in EmailAddresses)
                {
                    validationErrors.AddRange(emailAddress.Validate());
                }
            }

            if (this.Lists != null)
            {
                foreach (var list in Lists)
                {
                    validationErrors.AddRange(list.Validate());
                }
            }

            if (this.Notes != null)
            {
                foreach (var note in Notes)
                {
                    validationErrors.AddRange(note.Validate());
                }
            }

            return validationErrors;
        }
    }
}
