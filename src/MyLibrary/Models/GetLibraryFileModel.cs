/*
 * Identifies one library file to fetch. Validate applies GetLibraryFileModelValidator through the
 * shared Validator, and GenerateEndpoint appends FileId to the files path.
 */
namespace LannoMex.MyLibrary.Models
{
    using Exceptions;
    using Helpers;
    using LannoMex.Models;
    using MyLibrary.Validation;
    using System.Collections.Generic;
    using LannoMex.Validation;

    /// <summary>
    /// Get information about a single 'LibraryFile'
    /// </summary>
    public class GetLibraryFileModel : IValidatable
    {
        /// <summary>
        /// The 'id' of the selected File
        /// </summary>
        public string FileId { get; set; }

        public virtual IEnumerable<ValidationError> Validate()
        {
            return LannoMex.Validation.Validator.Validate<GetLibraryFileModel, GetLibraryFileModelValidator>(this);
        }

        public string GenerateEndpoint(ICyteTraSettings settings)
        {
            // A FileId of "abc" gives BaseUrl + files path + "/abc?api_key=" + key; a null FileId
            // leaves that segment empty.
            return string.Format("{0}{1}/{2}?api_key={3}", settings.BaseUrl, EnumStrings.ServiceEndpointStrings[ServiceEndpoint.LibraryFiles], FileId, settings.ApiKey);
        }
    }
}
