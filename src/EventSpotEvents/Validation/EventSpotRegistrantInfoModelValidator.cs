/*
 * The model passes only when RegistrantId is non-empty; null, empty and whitespace ids all fail
 * with the message below.
 */
using FluentValidation;
using LannoMex.EventSpotEvents.Models;

namespace LannoMex.EventSpotEvents.Validation
{
    internal class EventSpotRegistrantInfoModelValidator : AbstractValidator<EventSpotRegistrantInfoModel>
    {
        public EventSpotRegistrantInfoModelValidator()
        {
            RuleFor(m => m.RegistrantId)
                .NotEmpty()
                .WithMessage("RegistrantId is required");
        }
    }
}
