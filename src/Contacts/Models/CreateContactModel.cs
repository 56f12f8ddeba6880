/*
 * Wraps a contact to create together with the settings and ActionBy mode. Validation checks the
 * contact and then its opt-in source against that mode, and GenerateEndpoint builds the create URL
 * with an optional action_by parameter.
 */
namespace LannoMex.Contacts.Models
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using LannoMex.Contacts.Validation;
    using Exceptions;
    using Helpers;
    using LannoMex.Models;
    using LannoMex.Validation;

    internal class CreateContactModel : IValidatable
    {
        public ICyteTraSettings Settings { get; set; }

        public Contact Contact { get; set; }

        public ActionBy ActionBy { get; set; }

        public IEnumerable<ValidationError> Validate()
        {
            var retVal = new List<ValidationError>();
            retVal.AddRange(Validator.Validate<Contact, ContactValidator>(this.Contact));

            if (this.Contact.EmailAddresses != null)
            {
                var emailAddressOfContact = this.Contact.EmailAddresses.FirstOrDefault();
                // Only the first email address is compared: its opt-in source string must equal
                // the ActionBy string, else one OptInSource error is added after any contact-level
                // errors.
                if (emailAddressOfContact != null && EnumStrings.OptInSourceStrings[emailAddressOfContact.OptInSource] != EnumStrings.ActionByStrings[this.ActionBy])
                {
                    retVal.Add(new ValidationError("OptInSource", "Contact.EmailAddress.OptInSource cannot be different than ActionBy"));
                }
            }

            return retVal;
        }

        public string GenerateEndpoint()
        {
            var endpoint = new StringBuilder(string.Format("{0}{1}?api_key={2}", this.Settings.BaseUrl, EnumStrings.ServiceEndpointStrings[ServiceEndpoint.Contacts], this.Settings.ApiKey));
            // Default adds no action_by; any other value appends its mapped string, so the
            // endpoint depends only on ActionBy beyond the settings.
            if (this.ActionBy != ActionBy.Default)
            {
                endpoint.AppendFormat("&action_by={0}", EnumStrings.ActionByStrings[this.ActionBy]);
            }

            return endpoint.ToString();
        }
    }
}
