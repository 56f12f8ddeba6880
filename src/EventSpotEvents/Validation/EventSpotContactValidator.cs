/*
 * An event contact needs a non-empty Name and an EmailAddress that is non-empty and passes the
 * email format check; EventValidator runs this on a non-null Contact.
 */
using FluentValidation;

namespace LannoMex.EventSpotEvents.Validation
{
    internal class EventSpotContactValidator : AbstractValidator<EventSpotContact>
    {
        public EventSpotContactValidator()
        {
            RuleFor(c => c.Name)
                .NotEmpty()
                .WithMessage("Name is required");

            RuleFor(c => c.EmailAddress)
                .NotEmpty()
                .EmailAddress()
                .WithMessage("A valid email address is required");
        }
    }
}
