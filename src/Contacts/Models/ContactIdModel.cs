/*
 * Carries a contact id together with the settings. Validate runs the contact id validator on this
 * model, and GenerateEndpoint places the id, unescaped, after the contacts path. GenerateEndpoint
 * is not virtual, so derived models hide it with new.
 */
using LannoMex.Helpers;
using LannoMex.Models;

namespace LannoMex.Contacts.Models
{
    internal class ContactIdModel : LannoMex.Validation.IValidatable
    {
        public ICyteTraSettings Settings { get; set; }
        public string ContactId { get; set; }

        public System.Collections.Generic.IEnumerable<Exceptions.ValidationError> Validate()
        {
            return LannoMex.Validation.Validator.Validate<ContactIdModel, Validation.ContactIdModelValidator>(this);
        }

        public string GenerateEndpoint()
        {
            return string.Format("{0}{1}/{2}?api_key={3}", Settings.BaseUrl, EnumStrings.ServiceEndpointStrings[ServiceEndpoint.Contacts], ContactId, Settings.ApiKey);
        }
    }
}
