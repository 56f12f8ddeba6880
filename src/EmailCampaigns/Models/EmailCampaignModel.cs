/*
 * Carries the query options for listing email campaigns and builds the request URL. Validate runs
 * EmailCampaignModelValidator. GenerateEndpoint begins with the base URL, endpoint and key, then
 * appends limit, modified_since and status only when each differs from its unset value.
 */
using System.Collections.Generic;
using System.Text;
using Helpers = LannoMex.Helpers;
using LannoMex.EmailCampaigns.Validation;
using LannoMex.Exceptions;
using LannoMex.Models;
using LannoMex.Validation;

namespace LannoMex.EmailCampaigns.Models
{
    public class EmailCampaignModel : IValidatable
    {
        public ICyteTraSettings Settings { get; set; }
        public int Limit { get; set; }
        public string ModifiedSince { get; set; }
        public Helpers.EmailCampaignStatus Status { get; set; }

        public IEnumerable<ValidationError> Validate()
        {
            return Validator.Validate<EmailCampaignModel, EmailCampaignModelValidator>(this);
        }

        public string GenerateEndpoint()
        {
            var builder = new StringBuilder(string.Format(
                "{0}{1}?api_key={2}",
                Settings.BaseUrl,
                Helpers.EnumStrings.ServiceEndpointStrings[Helpers.ServiceEndpoint.EmailCampaigns],
                Settings.ApiKey));

            // 50 leaves the parameter out, and every other value is sent. Example: Limit 10 adds
            // "&limit=10".
            if (Limit != 50)
            {
                builder.AppendFormat("&limit={0}", Limit);
            }

            if (!string.IsNullOrWhiteSpace(ModifiedSince))
            {
                // Appended as given, without escaping.
                builder.AppendFormat("&modified_since={0}", ModifiedSince);
            }

            // All sends no status filter. Other values are written as their
            // EmailCampaignStatusStrings text, unlike GetAllContactsModel, which writes the enum
            // name.
            if (Status != Helpers.EmailCampaignStatus.All)
            {
                builder.AppendFormat("&status={0}", Helpers.EnumStrings.EmailCampaignStatusStrings[Status]);
            }

            return builder.ToString();
        }
    }
}
