/*
 * Carries a contact to update, its id and the ActionBy choice, checks them, and builds the update
 * URL. Validate merges errors from three sources: the model validator, the contact's own Validate,
 * and two rules on the first email address's opt-in source. GenerateEndpoint puts the contact id
 * in the path and adds action_by only when it is not Default.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Helpers = LannoMex.Helpers;
using LannoMex.Contacts.Validation;
using LannoMex.Exceptions;
using LannoMex.Models;
using LannoMex.Validation;
using Newtonsoft.Json;

namespace LannoMex.Contacts.Models
{
    internal class UpdateContactModel : IValidatable
    {
        public ICyteTraSettings Settings { get; set; }
        public Contact Contact { get; set; }
        public string ContactId { get; set; }
        public Helpers.ActionBy ActionBy { get; set; }

        /// <summary>
        /// Contact must be set, because Contact.Validate is called right after the model validator.
        /// </summary>
        public IEnumerable<ValidationError> Validate()
        {
            var validationErrors = new List<ValidationError>();
            validationErrors.AddRange(Validator.Validate<UpdateContactModel, UpdateContactModelValidator>(this));
            validationErrors.AddRange(this.Contact.Validate());
            if (this.Contact.EmailAddresses != null && this.Contact.EmailAddresses.Any())
            {
                // Only the first email address is checked, and the check compares the mapped
                // strings, not the enum values. Example: OptInSource text "X" with ActionBy text
                // "Y" adds the first error.
                if (Helpers.EnumStrings.OptInSourceStrings[this.Contact.EmailAddresses.First().OptInSource]
                    != Helpers.EnumStrings.ActionByStrings[this.ActionBy])
                {
                    validationErrors.Add(new ValidationError("OptInSource", "Contact.EmailAddresses[0].OptInSource cannot be different than ActionBy"));
                }
                // This can fire together with the check above. When both sides map to
                // "ACTION_BY_SYSTEM", the first check passes and this one adds an error, so that
                // value is rejected on update whatever ActionBy is.
                if (Helpers.EnumStrings.OptInSourceStrings[this.Contact.EmailAddresses.First().OptInSource] == "ACTION_BY_SYSTEM")
                {
                    validationErrors.Add(new ValidationError("Contact.EmailAddresses[0].OptInSource", "OptInSource cannot be ACTION_BY_SYSTEM on Contact Update"));
                }
            }
            return validationErrors;
        }

        public string GenerateEndpoint()
        {
            var builder = new StringBuilder(string.Format(
                "{0}{1}/{2}?api_key={3}",
                Settings.BaseUrl,
                Helpers.EnumStrings.ServiceEndpointStrings[Helpers.ServiceEndpoint.Contacts],
                ContactId,
                Settings.ApiKey));

            // With ActionBy set, the URL becomes "BE/ID?api_key=K&action_by=T", where T is the
            // ActionByStrings text. ContactId goes into the path unescaped.
            if(ActionBy != Helpers.ActionBy.Default)
            {
                builder.AppendFormat("&action_by={0}", Helpers.EnumStrings.ActionByStrings[ActionBy]);
            }

            return builder.ToString();
        }
    }
}
