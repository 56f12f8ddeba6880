/*
 * Rules for a list membership request: ListId must be non-empty and Limit must lie within 1 to
 * 500, and FluentValidation reports each failed rule with its own message.
 */
using FluentValidation;
using LannoMex.ContactLists.Models;

namespace LannoMex.ContactLists.Validation
{
    internal class ContactListMembershipModelValidator : AbstractValidator<ContactListMembershipModel>
    {
        public ContactListMembershipModelValidator()
        {
            RuleFor(m => m.ListId)
                .NotEmpty()
                .WithMessage("ListId is required");

            // Both ends are inclusive: 1 and 500 pass, while 0 and 501 fail.
            RuleFor(m => m.Limit)
                .InclusiveBetween(1, 500)
                .WithMessage("Limit must be from 1 to 500");
        }
    }
}
