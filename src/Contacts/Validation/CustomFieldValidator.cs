/*
 * A CustomField needs a non-empty Name; Value has no rule, so an empty value passes.
 */
using FluentValidation;

namespace LannoMex.Contacts.Validation
{
    internal class CustomFieldValidator : AbstractValidator<CustomField>
    {
        public CustomFieldValidator()
        {
            RuleFor(f => f.Name)
                .NotEmpty()
                .WithMessage("Name is required");
        }
    }
}
