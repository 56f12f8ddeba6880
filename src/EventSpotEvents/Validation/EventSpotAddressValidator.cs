/*
 * An event address needs only a non-empty City; EventValidator applies this only when Address is
 * set.
 */
using FluentValidation;

namespace LannoMex.EventSpotEvents.Validation
{
    internal class EventSpotAddressValidator : AbstractValidator<EventSpotAddress>
    {
        public EventSpotAddressValidator()
        {
            RuleFor(a => a.City)
                .NotEmpty()
                .WithMessage("City is required");
        }
    }
}
