/*
 * Checks that a GetLibraryFileStatusModel lists at least one file id and that none is null, empty
 * or whitespace; for example ["a", " "] fails as a whole.
 */
namespace LannoMex.MyLibrary.Validation
{
    using System.Linq;
    using FluentValidation;
    using Models;

    internal class GetLibraryFileStatusModelValidator : AbstractValidator<GetLibraryFileStatusModel>
    {
        public GetLibraryFileStatusModelValidator()
            : base()
        {
            this.RuleFor(m => m.FileIds)
                .Must(m => m != null && m.Any() && !m.Where(x => string.IsNullOrWhiteSpace(x)).Any())
                    .WithMessage("You must specify a list of valid fileIds");
        }
    }
}
