/*
 * Describes a request for the contacts of one list, validates it with
 * ContactListMembershipModelValidator, and turns it into a URL. The list id sits in the path and
 * the API key is always sent. Limit and the modified-since filter are appended only when they move
 * off their defaults.
 */
namespace LannoMex.ContactLists.Models
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using LannoMex.ContactLists.Validation;
    using Exceptions;
    using LannoMex.Models;
    using LannoMex.Validation;
    using Helpers;

    internal class ContactListMembershipModel : IValidatable
    {
        public ICyteTraSettings Settings { get; set; }

        public string ListId { get; set; }

        public DateTime? ModifiedSince { get; set; }

        public int Limit { get; set; }

        public IEnumerable<ValidationError> Validate()
        {
            return Validator.Validate<ContactListMembershipModel, Validation.ContactListMembershipModelValidator>(this);
        }

        public string GenerateEndpoint()
        {
            StringBuilder endpoint = new StringBuilder();
            endpoint.AppendFormat("{0}{1}/{2}/contacts?api_key={3}", this.Settings.BaseUrl, EnumStrings.ServiceEndpointStrings[ServiceEndpoint.ContactList], this.ListId, this.Settings.ApiKey);

            // A limit of exactly 50 is never written to the query; any other value, including 0,
            // is appended as is, e.g. 25 gives &limit=25.
            if (this.Limit != 50)
            {
                endpoint.AppendFormat("&limit={0}", this.Limit);
            }

            if (this.ModifiedSince != null)
            {
                // The round-trip "o" format keeps the time zone offset in the filter; escaping keeps
                // its "+" from being read as a space.
                endpoint.AppendFormat("&modified_since={0}", Uri.EscapeDataString(this.ModifiedSince.Value.ToString("o")));
            }

            return endpoint.ToString();
        }
    }
}
