/*
 * Carries the campaign id and the date for creating a schedule on an email campaign. Validate runs
 * CreateEmailCampaignScheduleModelValidator, and GenerateEndpoint builds the schedules collection
 * URL under that campaign.
 */
using System;
using System.Collections.Generic;
using LannoMex.EmailCampaignScheduling.Validation;
using System.Text;
using Helpers = LannoMex.Helpers;
using LannoMex.Exceptions;
using LannoMex.Models;
using LannoMex.Validation;

namespace LannoMex.EmailCampaignScheduleService.Models
{
    internal class CreateEmailCampaignScheduleModel : IValidatable
    {
        public ICyteTraSettings Settings { get; set; }
        public string CampaignId { get; set; }
        /// <summary>
        /// GenerateEndpoint does not read this date, so it reaches the request only by some other
        /// route.
        /// </summary>
        public DateTime ScheduledDate { get; set; }

        public IEnumerable<ValidationError> Validate()
        {
            return Validator.Validate<CreateEmailCampaignScheduleModel, CreateEmailCampaignScheduleModelValidator>(this);
        }

        /// <summary>
        /// Example: CampaignId "7" with base B, endpoint E and key K gives
        /// "BE/7/schedules?api_key=K". The builder gets nothing appended after its start text, and
        /// CampaignId is not escaped.
        /// </summary>
        public string GenerateEndpoint()
        {
            var builder = new StringBuilder(string.Format(
                "{0}{1}/{2}/schedules?api_key={3}",
                Settings.BaseUrl,
                Helpers.EnumStrings.ServiceEndpointStrings[Helpers.ServiceEndpoint.EmailCampaigns],
                CampaignId,
                Settings.ApiKey));

            return builder.ToString();
        }
    }
}
