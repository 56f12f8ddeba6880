/*
 * Validates a campaign id and builds the address for reading one email campaign, with an
 * updateSummary flag in the query.
 */
using LannoMex.Helpers;
using LannoMex.Models;

namespace LannoMex.EmailCampaigns.Models
{
    internal class GetEmailCampaignModel : LannoMex.Validation.IValidatable
    {
        public ICyteTraSettings Settings { get; set; }

        public string CampaignId { get; set; }
        public bool UpdateSummary { get; set; }

        public System.Collections.Generic.IEnumerable<Exceptions.ValidationError> Validate()
        {
            return LannoMex.Validation.Validator.Validate<GetEmailCampaignModel, Validation.GetEmailCampaignModelValidator>(this);
        }

        public string GenerateEndpoint()
        {
            // string.Format writes a bool as True or False, so the flag is sent capitalised, for
            // example updateSummary=False.
            return string.Format("{0}{1}/{2}?api_key={3}&updateSummary={4}", Settings.BaseUrl, EnumStrings.ServiceEndpointStrings[ServiceEndpoint.EmailCampaigns], CampaignId, Settings.ApiKey, UpdateSummary);
        }
    }
}
