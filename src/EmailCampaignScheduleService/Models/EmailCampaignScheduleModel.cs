/*
 * Identifies a single schedule of an email campaign by campaign id and schedule id. Validate runs
 * EmailCampaignScheduleModelValidator, and GenerateEndpoint puts both ids into the URL path.
 */
using System.Collections.Generic;
using System.Text;
using Helpers = LannoMex.Helpers;
using LannoMex.EmailCampaignScheduleService.Validation;
using LannoMex.Exceptions;
using LannoMex.Models;
using LannoMex.Validation;

namespace LannoMex.EmailCampaignScheduleService.Models
{
    internal class EmailCampaignScheduleModel : IValidatable
    {
        public ICyteTraSettings Settings { get; set; }
        public string CampaignId { get; set; }
        public string ScheduleId { get; set; }

        public IEnumerable<ValidationError> Validate()
        {
            return Validator.Validate<EmailCampaignScheduleModel, EmailCampaignScheduleModelValidator>(this);
        }

        /// <summary>
        /// Example: CampaignId "7" and ScheduleId "3" give "BE/7/schedules/3?api_key=K". Neither id
        /// is escaped, and nothing is appended to the builder after it is created.
        /// </summary>
        public string GenerateEndpoint()
        {
            var builder = new StringBuilder(string.Format(
                "{0}{1}/{2}/schedules/{3}?api_key={4}",
                Settings.BaseUrl,
                Helpers.EnumStrings.ServiceEndpointStrings[Helpers.ServiceEndpoint.EmailCampaigns],
                CampaignId,
                ScheduleId,
                Settings.ApiKey));

            return builder.ToString();
        }
    }
}
