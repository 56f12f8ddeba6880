namespace LannoMex.MyLibrary.Validation
{
    using FluentValidation;
    using Models;

    /// <summary>
    /// Checks a request to list library files before it is sent.
    /// </summary>
    internal class GetLibraryFilesModelValidator : AbstractValidator<GetLibraryFilesModel>
    {
        public GetLibraryFilesModelValidator()
            : base()
        {
            // Both ends are inclusive: 1 and 1000 pass, while 0 and 1001 fail.
            this.RuleFor(m => m.QueryLimit)
                .InclusiveBetween(1, 1000)
                    .WithMessage("You must specify a number from 1 - 1000");
        }
    }
}
