/*
 * Carries the campaign id, schedule id and new date for updating one schedule of an email
 * campaign. Validate runs UpdateEmailCampaignScheduleModelValidator, and GenerateEndpoint builds
 * the same single-schedule URL as EmailCampaignScheduleModel.
 */
using System;
using System.Collections.Generic;
using LannoMex.EmailCampaignScheduleService.Validation;
using System.Text;
using Helpers = LannoMex.Helpers;
using LannoMex.Exceptions;
using LannoMex.Models;
using LannoMex.Validation;

namespace LannoMex.EmailCampaignScheduleService.Models
{
    internal class UpdateEmailCampaignScheduleModel : IValidatable
    {
        public ICyteTraSettings Settings { get; set; }
        public string CampaignId { get; set; }
        public string ScheduleId { get; set; }
        /// <summary>
        /// The date is not read by GenerateEndpoint.
        /// </summary>
        public DateTime ScheduledDate { get; set; }

        public IEnumerable<ValidationError> Validate()
        {
            return Validator.Validate<UpdateEmailCampaignScheduleModel, UpdateEmailCampaignScheduleModelValidator>(this);
        }

        /// <summary>
        /// Example: CampaignId "7", ScheduleId "3" and key K give "BE/7/schedules/3?api_key=K". The
        /// ids go in unescaped.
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
