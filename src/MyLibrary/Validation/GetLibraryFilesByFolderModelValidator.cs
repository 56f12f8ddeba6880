/*
 * Requires a non-empty FolderId on a GetLibraryFilesByFolderModel, the single rule this public
 * validator applies, and otherwise reports a FolderId message.
 */
namespace LannoMex.MyLibrary.Validation
{
    using FluentValidation;
    using Models;

    public class GetLibraryFilesByFolderModelValidator : AbstractValidator<GetLibraryFilesByFolderModel>
    {
        public GetLibraryFilesByFolderModelValidator()
            : base()
        {
            this.RuleFor(m => m.FolderId)
                .NotEmpty()
                    .WithMessage("You must specify a FolderId");
        }
    }
}
