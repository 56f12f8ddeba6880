using FluentValidation;

namespace LannoMex.Contacts.Validation
{
    internal class ContactValidator : AbstractValidator<Contact>
    {
        public ContactValidator()
        {
            // Fails on a null list as well as an empty one.
            RuleFor(c => c.EmailAddresses)
                .NotEmpty()
                .WithMessage("At least one email address is required");
        }
    }
}
