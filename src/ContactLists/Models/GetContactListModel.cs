/*
 * Holds request models for contact list calls. Each builds its address from the settings base URL,
 * the contact-list path and the API key. ListIdModel and UpdateContactListModel also check their
 * ids before use. UpdateContactListModel extends ListIdModel, so an update uses the single-list
 * address and reports both sets of errors.
 */
using LannoMex.Helpers;
using LannoMex.Models;
using System;

namespace LannoMex.ContactLists.Models
{
    internal class GetContactListModel
    {
        public ICyteTraSettings Settings { get; set; }
        public DateTime? ModifiedSince { get; set; }

        public string GenerateEndpoint()
        {
           // Without ModifiedSince, no filter is sent. With it, the time is written in round-trip
           // "o" form and passed through EscapeDataString, because that form contains colons that
           // must be encoded in a query value.
           return ModifiedSince == null ? string.Format("{0}{1}?api_key={2}", Settings.BaseUrl, EnumStrings.ServiceEndpointStrings[ServiceEndpoint.ContactList], Settings.ApiKey)
                                        : string.Format("{0}{1}?api_key={2}&modified_since={3}", Settings.BaseUrl, EnumStrings.ServiceEndpointStrings[ServiceEndpoint.ContactList], Settings.ApiKey, Uri.EscapeDataString(ModifiedSince.Value.ToString("o")));
        }
    }

    internal class ListIdModel : LannoMex.Validation.IValidatable
    {
        public ICyteTraSettings Settings { get; set; }
        public string ListId { get; set; }

        public virtual System.Collections.Generic.IEnumerable<Exceptions.ValidationError> Validate()
        {
            return LannoMex.Validation.Validator.Validate<ListIdModel, ContactLists.Validation.ListIdModelValidator>(this);
        }

        public virtual string GenerateEndpoint()
        {
           // ListId is inserted into the path as given, without escaping.
           return string.Format("{0}{1}/{2}?api_key={3}", Settings.BaseUrl, EnumStrings.ServiceEndpointStrings[ServiceEndpoint.ContactList], ListId, Settings.ApiKey);
        }
    }

    /// <summary>
    /// Validates ListId through the base check and then the list body; the errors of both are
    /// returned together.
    /// </summary>
    internal class UpdateContactListModel : ListIdModel
    {
        public ContactList List { get; set; }

        public override System.Collections.Generic.IEnumerable<Exceptions.ValidationError> Validate()
        {
            var errors = new System.Collections.Generic.List<Exceptions.ValidationError>(base.Validate());
            errors.AddRange(LannoMex.Validation.Validator.Validate<ContactList, ContactLists.Validation.ContactListValidator>(List));
            return errors;
        }
    }
}
