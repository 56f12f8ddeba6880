/*
 * A contact's List entry needs a non-empty Id; Status has no rule.
 */
using FluentValidation;

namespace LannoMex.Contacts.Validation
{
    internal class ListValidator : AbstractValidator<List>
    {
        public ListValidator()
        {
            RuleFor(l => l.Id)
                .NotEmpty()
                .WithMessage("Id is required");
        }
    }
}
