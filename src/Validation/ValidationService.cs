using System.Linq;
using LannoMex.Exceptions;

namespace LannoMex.Validation
{
    internal class ValidationService : IValidationService
    {
        /// <summary>
        /// Throws a ValidationException that carries every error the model returns, so that the
        /// caller stops before the request is built.
        /// </summary>
        public void Validate(IValidatable model)
        {
            var errors = model.Validate().ToList();

            if (errors.Any())
            {
                throw new ValidationException(errors);
            }
        }
    }
}
