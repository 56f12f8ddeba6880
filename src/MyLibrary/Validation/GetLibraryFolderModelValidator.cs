/*
 * Requires a GetLibraryFolderModel to have a non-empty FolderId, and reports the folder message
 * when it is null, empty or the type's default.
 */
namespace LannoMex.MyLibrary.Validation
{
    using FluentValidation;
    using Models;

    internal class GetLibraryFolderModelValidator : AbstractValidator<GetLibraryFolderModel>
    {
        public GetLibraryFolderModelValidator()
            : base()
        {
            this.RuleFor(m => m.FolderId)
                .NotEmpty()
                    .WithMessage("You must specify the folder.");
        }
    }
}
