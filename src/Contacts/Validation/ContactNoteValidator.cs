/*
 * A ContactNote passes only when its Note text is non-empty; Id and CreatedDate have no rule.
 */
using FluentValidation;

namespace LannoMex.Contacts.Validation
{
    internal class ContactNoteValidator : AbstractValidator<ContactNote>
    {
        public ContactNoteValidator()
        {
            RuleFor(n => n.Note)
                .NotEmpty()
                .WithMessage("Note is required");
        }
    }
}
