/*
 * An Item passes only with a non-empty Name; nothing else is checked.
 */
using FluentValidation;

namespace LannoMex.EventSpotEvents.Validation
{
    internal class ItemValidator : AbstractValidator<Item>
    {
        public ItemValidator()
        {
            RuleFor(i => i.Name)
                .NotEmpty()
                .WithMessage("Name is required");
        }
    }
}
