/*
 * The one rule for ContactList: Name must not be null, empty or only whitespace.
 */
using FluentValidation;

namespace LannoMex.ContactLists.Validation
{
    internal class ContactListValidator : AbstractValidator<ContactList>
    {
        public ContactListValidator()
        {
            RuleFor(l => l.Name)
                .NotEmpty()
                .WithMessage("Name is required");
        }
    }
}
