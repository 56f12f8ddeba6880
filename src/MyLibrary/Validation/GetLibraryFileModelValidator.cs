/*
 * Requires a GetLibraryFileModel to carry a non-empty FileId; that is its only rule, and it
 * reports the fileId message on failure.
 */
namespace LannoMex.MyLibrary.Validation
{
    using FluentValidation;
    using Models;

    internal class GetLibraryFileModelValidator : AbstractValidator<GetLibraryFileModel>
    {
        public GetLibraryFileModelValidator()
            : base()
        {
            this.RuleFor(m => m.FileId)
                .NotEmpty()
                    .WithMessage("You must specify a fileId");
        }
    }
}
