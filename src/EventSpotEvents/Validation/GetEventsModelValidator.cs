using FluentValidation;
using LannoMex.EventSpotEvents.Models;

namespace LannoMex.EventSpotEvents.Validation
{
    internal class GetEventsModelValidator : AbstractValidator<GetEventsModel>
    {
        public GetEventsModelValidator()
        {
            // Both ends are inclusive: 1 and 50 pass, while 0 and 51 fail.
            RuleFor(m => m.Limit)
                .InclusiveBetween(1, 50)
                .WithMessage("Limit must be from 1 to 50");
        }
    }
}
