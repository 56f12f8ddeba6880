/*
 * EventId is the single rule here: a null, empty or whitespace id fails and reports the message
 * below.
 */
using FluentValidation;
using LannoMex.EventSpotEvents.Models;

namespace LannoMex.EventSpotEvents.Validation
{
    internal class EventSpotIndividualModelValidator : AbstractValidator<EventSpotIndividualModel>
    {
        public EventSpotIndividualModelValidator()
        {
            RuleFor(m => m.EventId)
                .NotEmpty()
                .WithMessage("EventId is required");
        }
    }
}
