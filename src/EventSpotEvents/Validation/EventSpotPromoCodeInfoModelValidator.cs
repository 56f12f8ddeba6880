/*
 * PromoCodeId must not be null, empty or whitespace; no other member of the model is checked.
 */
using FluentValidation;
using LannoMex.EventSpotEvents.Models;

namespace LannoMex.EventSpotEvents.Validation
{
    internal class EventSpotPromoCodeInfoModelValidator : AbstractValidator<EventSpotPromoCodeInfoModel>
    {
        public EventSpotPromoCodeInfoModelValidator()
        {
            RuleFor(m => m.PromoCodeId)
                .NotEmpty()
                .WithMessage("PromoCodeId is required");
        }
    }
}
