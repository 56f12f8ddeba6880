/*
 * Builds the campaign summary address under one contact's path. The method hides the base method
 * with new, so a call through a ContactIdModel reference gets the plain contact address.
 */
using LannoMex.Contacts.Models;
using LannoMex.Helpers;

namespace LannoMex.ContactTracking.Models
{
    internal class GetCampaignActivityReportModel : ContactIdModel
    {
        public new string GenerateEndpoint()
        {
            return string.Format("{0}{1}/{2}/{3}?api_key={4}", Settings.BaseUrl, EnumStrings.ServiceEndpointStrings[ServiceEndpoint.Contacts], ContactId, EnumStrings.ServiceEndpointStrings[ServiceEndpoint.SummaryByCampaign], Settings.ApiKey);
        }
    }
}
