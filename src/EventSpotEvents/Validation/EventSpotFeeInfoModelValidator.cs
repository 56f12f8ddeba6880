/*
 * The model passes only with a non-empty FeeId; null, empty and whitespace ids all fail with the
 * message below.
 */
using FluentValidation;
using LannoMex.EventSpotEvents.Models;

namespace LannoMex.EventSpotEvents.Validation
{
    internal class EventSpotFeeInfoModelValidator : AbstractValidator<EventSpotFeeInfoModel>
    {
        public EventSpotFeeInfoModelValidator()
        {
            RuleFor(m => m.FeeId)
                .NotEmpty()
                .WithMessage("FeeId is required");
        }
    }
}
