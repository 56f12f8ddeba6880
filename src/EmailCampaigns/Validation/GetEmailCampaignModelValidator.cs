/*
 * Checks CampaignId with two rules. By default both rules run, so a null id fails NotNull and
 * NotEmpty and returns the message twice, while an empty id returns it once.
 */
using FluentValidation;
using LannoMex.EmailCampaigns.Models;

namespace LannoMex.EmailCampaigns.Validation
{
    internal class GetEmailCampaignModelValidator : AbstractValidator<GetEmailCampaignModel>
    {
        public GetEmailCampaignModelValidator()
        {
            RuleFor(m => m.CampaignId)
                .NotNull()
                .WithMessage("campaignId is required")
                .NotEmpty()
                .WithMessage("campaignId is required");
        }
    }
}
