/*
 * Lets callers check an IValidatable model; the shown implementation throws on any error.
 */
namespace LannoMex.Validation
{
    internal interface IValidationService
    {
        void Validate(IValidatable model);
    }
}
