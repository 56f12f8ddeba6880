/*
 * Only AttributeId is checked; it must hold text other than whitespace, or the rule fails with the
 * message below.
 */
using FluentValidation;
using LannoMex.EventSpotEvents.Models;

namespace LannoMex.EventSpotEvents.Validation
{
    internal class EventSpotItemAttributeInfoModelValidator : AbstractValidator<EventSpotItemAttributeInfoModel>
    {
        public EventSpotItemAttributeInfoModelValidator()
        {
            RuleFor(m => m.AttributeId)
                .NotEmpty()
                .WithMessage("AttributeId is required");
        }
    }
}
