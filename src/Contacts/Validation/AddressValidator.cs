/*
 * Rules for a contact Address: Line1 and City must both be non-empty, and no other address member
 * is checked here.
 */
using FluentValidation;

namespace LannoMex.Contacts.Validation
{
    internal class AddressValidator : AbstractValidator<Address>
    {
        public AddressValidator()
        {
            RuleFor(a => a.Line1)
                .NotEmpty()
                .WithMessage("Line1 is required");

            RuleFor(a => a.City)
                .NotEmpty()
                .WithMessage("City is required");
        }
    }
}
