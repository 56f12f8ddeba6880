/*
 * An EventFee needs a non-empty Label and a Fee of at least 0, so a free fee of 0 passes and -1
 * fails.
 */
using FluentValidation;

namespace LannoMex.EventSpotEvents.Validation
{
    internal class EventFeeValidator : AbstractValidator<EventFee>
    {
        public EventFeeValidator()
        {
            RuleFor(f => f.Label)
                .NotEmpty()
                .WithMessage("Label is required");

            RuleFor(f => f.Fee)
                .GreaterThanOrEqualTo(0)
                .WithMessage("Fee must not be negative");
        }
    }
}
