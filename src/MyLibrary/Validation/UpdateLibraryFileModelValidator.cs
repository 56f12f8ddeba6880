/*
 * Requires an UpdateLibraryFileModel to identify its file with a non-empty FileId; no other field
 * of the update is checked here.
 */
namespace LannoMex.MyLibrary.Validation
{
    using FluentValidation;
    using Models;

    internal class UpdateLibraryFileModelValidator : AbstractValidator<UpdateLibraryFileModel>
    {
        public UpdateLibraryFileModelValidator()
            : base()
        {
            this.RuleFor(m => m.FileId)
                .NotEmpty()
                    .WithMessage("You must specify a fileId");
        }
    }
}
