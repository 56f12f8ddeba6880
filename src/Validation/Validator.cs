using System.Collections.Generic;
using System.Linq;
using FluentValidation;
using LannoMex.Exceptions;

namespace LannoMex.Validation
{
    internal static class Validator
    {
        /// <summary>
        /// Runs the FluentValidation validator on the model and turns each failure into a
        /// ValidationError.
        /// </summary>
        public static IEnumerable<ValidationError> Validate<TModel, TValidator>(TModel model)
            where TValidator : AbstractValidator<TModel>, new()
        {
            return new TValidator().Validate(model).Errors
                .Select(failure => new ValidationError(failure.PropertyName, failure.ErrorMessage))
                .ToList();
        }
    }
}
