/*
 * Carries the query options for listing contacts and turns them into a request URL. Validate runs
 * GetAllContactsModelValidator on the model. GenerateEndpoint starts from the base URL, endpoint
 * and API key, then appends each filter only when it differs from its unset value.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Helpers = LannoMex.Helpers;
using LannoMex.Contacts.Validation;
using LannoMex.Exceptions;
using LannoMex.Models;
using LannoMex.Validation;

namespace LannoMex.Contacts.Models
{
    internal class GetAllContactsModel : IValidatable
    {
        public ICyteTraSettings Settings { get; set; }
        public Helpers.ContactStatusQuery Status { get; set; }
        public int Limit { get; set; }
        public string ModifiedSince { get; set; }
        public string Email { get; set; }

        public IEnumerable<ValidationError> Validate()
        {
            return Validator.Validate<GetAllContactsModel, GetAllContactsModelValidator>(this);
        }

        public string GenerateEndpoint()
        {
            var builder = new StringBuilder(string.Format(
                "{0}{1}?api_key={2}",
                Settings.BaseUrl,
                Helpers.EnumStrings.ServiceEndpointStrings[Helpers.ServiceEndpoint.Contacts],
                Settings.ApiKey));

            if (!string.IsNullOrWhiteSpace(Email))
            {
                // Uri.EscapeDataString makes reserved characters such as "+" and "@" safe inside
                // the query string.
                builder.AppendFormat("&email={0}", Uri.EscapeDataString(Email));
            }

            // A limit of 50 is left out of the URL, and any other value is sent, zero or negative
            // included.
            if (Limit != 50)
            {
                builder.AppendFormat("&limit={0}", Limit);
            }

            if (!string.IsNullOrWhiteSpace(ModifiedSince))
            {
                // Unlike Email, the date is appended as given and is not escaped.
                builder.AppendFormat("&modified_since={0}", ModifiedSince);
            }

            if (Status != Helpers.ContactStatusQuery.Default)
            {
                // The status is written through the enum's own ToString, so the member name is
                // sent rather than a string from EnumStrings.
                builder.AppendFormat("&status={0}", Status);
            }

            return builder.ToString();
        }
    }
}
