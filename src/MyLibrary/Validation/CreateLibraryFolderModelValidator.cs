/*
 * Requires a CreateLibraryFolderModel to have a folder name of 1 to 40 characters; a missing name
 * fails NotEmpty, and a 41-character name fails the length rule.
 */
namespace LannoMex.MyLibrary.Validation
{
    using FluentValidation;
    using Models;

    internal class CreateLibraryFolderModelValidator : AbstractValidator<CreateLibraryFolderModel>
    {
        public CreateLibraryFolderModelValidator()
            : base()
        {
            this.RuleFor(m => m.Name)
                .NotEmpty()
                    .WithMessage("You must specify a folder name.")
                .Length(1, 40)
                    .WithMessage("The max folder name length is 40 characters.");
        }
    }
}
