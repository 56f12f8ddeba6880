/*
 * Requires ListId to be present. A null, empty or whitespace-only id fails with this single
 * message.
 */
using FluentValidation;
using LannoMex.ContactLists.Models;

namespace LannoMex.ContactLists.Validation
{
    internal class ListIdModelValidator : AbstractValidator<ListIdModel>
    {
        public ListIdModelValidator()
        {
            RuleFor(c => c.ListId)
                .NotEmpty()
                .WithMessage("ListId is required");
        }
    }
}
