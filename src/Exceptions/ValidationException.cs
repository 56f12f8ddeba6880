using System;
using System.Collections.Generic;
using System.Linq;

namespace LannoMex.Exceptions
{
    /// <summary>
    /// Thrown before any request is sent when a model fails its rules.
    /// </summary>
    public class ValidationException : Exception
    {
        public IEnumerable<ValidationError> Errors { get; }

        public ValidationException(IEnumerable<ValidationError> errors)
            : base("Validation failed: " + string.Join("; ", errors.Select(e => e.PropertyName + ": " + e.ErrorMessage)))
        {
            Errors = errors;
        }
    }
}
