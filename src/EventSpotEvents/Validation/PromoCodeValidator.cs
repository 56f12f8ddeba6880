/*
 * A PromoCode needs a non-empty CodeName; discounts, quantities and FeeIds have no rule here.
 */
using FluentValidation;

namespace LannoMex.EventSpotEvents.Validation
{
    internal class PromoCodeValidator : AbstractValidator<PromoCode>
    {
        public PromoCodeValidator()
        {
            RuleFor(p => p.CodeName)
                .NotEmpty()
                .WithMessage("CodeName is required");
        }
    }
}
