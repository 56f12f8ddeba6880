/*
 * Rules for an Event: Name and Title must be non-empty, Contact must be present and pass
 * EventSpotContactValidator, and Address must pass EventSpotAddressValidator when it is set. It
 * sits in LannoMex.Validation, unlike its sibling validators.
 */
using FluentValidation;
using LannoMex.EventSpotEvents;
using LannoMex.EventSpotEvents.Validation;

namespace LannoMex.Validation
{
    internal class EventValidator : AbstractValidator<Event>
    {
        public EventValidator()
        {
            RuleFor(e => e.Name)
                .NotEmpty()
                .WithMessage("Name is required");

            RuleFor(e => e.Title)
                .NotEmpty()
                .WithMessage("Title is required");

            // A null Contact fails NotNull with this message, and the child validator then has
            // nothing to check.
            RuleFor(e => e.Contact)
                .NotNull()
                .WithMessage("Contact is required")
                .SetValidator(new EventSpotContactValidator());

            // A child validator is skipped where the address is null.
            RuleFor(e => e.Address)
                .SetValidator(new EventSpotAddressValidator());
        }
    }
}
