/*
 * Checks a file move: FileIds must be a non-empty list with no blank id, and FolderId must be
 * non-empty. Both rules run, so both messages can appear together.
 */
namespace LannoMex.MyLibrary.Validation
{
    using System.Linq;
    using FluentValidation;
    using Models;

    internal class MoveLibraryFileModelValidator : AbstractValidator<MoveLibraryFileModel>
    {
        public MoveLibraryFileModelValidator()
            : base()
        {
            this.RuleFor(m => m.FileIds)
                .Must(m => m != null && m.Any() && !m.Where(x => string.IsNullOrWhiteSpace(x)).Any())
                    .WithMessage("You must specify a list of valid fileIds");

            this.RuleFor(m => m.FolderId)
                .NotEmpty()
                    .WithMessage("You must specify a destination folder");
        }
    }
}
