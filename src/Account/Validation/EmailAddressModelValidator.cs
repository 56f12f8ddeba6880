/*
 * Rejects an EmailAddressModel whose EmailAddress is not shaped like an email address. A null
 * value is not flagged by this rule on its own.
 */
using FluentValidation;
using LannoMex.Account.Models;

namespace LannoMex.Account.Validation
{
    internal class EmailAddressModelValidator : AbstractValidator<EmailAddressModel>
    {
        public EmailAddressModelValidator()
        {
            RuleFor(m => m.EmailAddress)
                .EmailAddress()
                .WithMessage("The provided email address is not valid");
        }
    }
}
