/*
 * Lists the FluentValidation rules an AddLibraryFileModel must pass: all six fields must be
 * non-empty, and file name and description also have length caps.
 */
namespace LannoMex.MyLibrary.Validation
{
    using FluentValidation;
    using Models;

    internal class AddLibraryFileModelValidator : AbstractValidator<AddLibraryFileModel>
    {
        public AddLibraryFileModelValidator()
            : base()
        {
            // Checks in a chain run on, so an empty name draws both the empty and the length
            // message, while an 81-character name draws only the length one.
            this.RuleFor(m => m.FileName)
                .NotEmpty()
                    .WithMessage("You must specify a file name.")
                .Length(1, 80)
                    .WithMessage("The max file name length is 80 characters.");

            this.RuleFor(m => m.FolderId)
                .NotEmpty()
                    .WithMessage("You must specify the destination folder. If there are no folders in the account, set to 0.");

            this.RuleFor(m => m.Description)
                .NotEmpty()
                    .WithMessage("You must specify a description.")
                .Length(1, 100)
                    .WithMessage("The max description length is 100 characters.");

            this.RuleFor(m => m.Source).NotEmpty().WithMessage("You must specify the source.");
            this.RuleFor(m => m.FileType).NotEmpty().WithMessage("You must specify the file type.");
            // For the byte array, NotEmpty fails on null and on a zero-length array.
            this.RuleFor(m => m.Data).NotEmpty().WithMessage("You must supply a file to add.");
        }
    }
}
