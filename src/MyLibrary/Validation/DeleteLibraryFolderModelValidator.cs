/*
 * Requires a DeleteLibraryFolderModel to name a folder: FolderId must pass FluentValidation's
 * NotEmpty, or the single folder message is reported.
 */
namespace LannoMex.MyLibrary.Validation
{
    using FluentValidation;
    using Models;

    internal class DeleteLibraryFolderModelValidator : AbstractValidator<DeleteLibraryFolderModel>
    {
        public DeleteLibraryFolderModelValidator()
            : base()
        {
            this.RuleFor(m => m.FolderId)
                .NotEmpty()
                    .WithMessage("You must specify the folder.");
        }
    }
}
