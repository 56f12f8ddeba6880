/*
 * An ItemAttribute passes only with a non-empty Name; no other member has a rule.
 */
using FluentValidation;

namespace LannoMex.EventSpotEvents.Validation
{
    internal class ItemAttributeValidator : AbstractValidator<ItemAttribute>
    {
        public ItemAttributeValidator()
        {
            RuleFor(a => a.Name)
                .NotEmpty()
                .WithMessage("Name is required");
        }
    }
}
