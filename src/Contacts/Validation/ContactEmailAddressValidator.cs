/*
 * EmailAddress must be non-empty and pass FluentValidation's email format check, which is the rule
 * that carries the custom message.
 */
using FluentValidation;

namespace LannoMex.Contacts.Validation
{
    internal class ContactEmailAddressValidator : AbstractValidator<ContactEmailAddress>
    {
        public ContactEmailAddressValidator()
        {
            RuleFor(e => e.EmailAddress)
                .NotEmpty()
                .EmailAddress()
                .WithMessage("A valid email address is required");
        }
    }
}
