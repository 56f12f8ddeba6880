/*
 * Rejects a GetEventRegistrantsModel whose Limit falls outside 1 to 500, giving one fixed message
 * that Validator.Validate turns into a ValidationError.
 */
using FluentValidation;
using LannoMex.EventSpotEvents.Models;

namespace LannoMex.EventSpotEvents.Validation
{
    internal class GetEventRegistrantsModelValidator : AbstractValidator<GetEventRegistrantsModel>
    {
        public GetEventRegistrantsModelValidator()
        {
            // Both ends are inclusive: 1 and 500 pass, while 0 and 501 fail.
            RuleFor(m => m.Limit)
                .InclusiveBetween(1, 500)
                .WithMessage("Limit must be from 1 to 500");
        }
    }
}
