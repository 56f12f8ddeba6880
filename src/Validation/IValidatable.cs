using System.Collections.Generic;
using LannoMex.Exceptions;

namespace LannoMex.Validation
{
    public interface IValidatable
    {
        /// <summary>
        /// Returns every rule that fails; an empty sequence means the model is valid.
        /// </summary>
        IEnumerable<ValidationError> Validate();
    }
}
