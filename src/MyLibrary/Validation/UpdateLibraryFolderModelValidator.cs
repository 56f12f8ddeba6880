/*
 * Checks a folder update: FolderId and ParentId must be non-empty, and Name must be 1 to 40
 * characters. Each rule runs on its own, so one call can report several messages.
 */
namespace LannoMex.MyLibrary.Validation
{
    using FluentValidation;
    using Models;

    internal class UpdateLibraryFolderModelValidator : AbstractValidator<UpdateLibraryFolderModel>
    {
        public UpdateLibraryFolderModelValidator()
            : base()
        {
            this.RuleFor(m => m.FolderId)
                .NotEmpty()
                    .WithMessage("You must specify the folder.");

            // An empty name fails both NotEmpty and the length check, giving two messages; a
            // 41-character name gives only the length message.
            this.RuleFor(m => m.Name)
                .NotEmpty()
                    .WithMessage("You must specify a folder name.")
                .Length(1, 40)
                    .WithMessage("The max folder name length is 40 characters.");

            this.RuleFor(m => m.ParentId)
                .NotEmpty()
                    .WithMessage("You must specify the parent folder. To move a folder to level 1 in the directory structure, set to 0.");
        }
    }
}
