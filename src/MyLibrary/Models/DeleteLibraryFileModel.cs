namespace LannoMex.MyLibrary.Models
{
    using Exceptions;
    using Helpers;
    using LannoMex.Models;
    using MyLibrary.Validation;
    using System.Collections.Generic;
    using System.Linq;
    using LannoMex.Validation;

    /// <summary>
    /// Delete one or more "File" records from a folder into the Library Trash folder (X-Delete). 
    /// To permanently delete these files see the X-Empty endpoint.
    /// </summary>
    public class DeleteLibraryFileModel : IValidatable
    {
        /// <summary>
        /// A list of the 'ids' of the files to be deleted.
        /// </summary>
        public IEnumerable<string> FileIds { get; set; }

        public virtual IEnumerable<ValidationError> Validate()
        {
            return LannoMex.Validation.Validator.Validate<DeleteLibraryFileModel, DeleteLibraryFileModelValidator>(this);
        }

        public string GenerateEndpoint(ICyteTraSettings settings)
        {
            // The ids are joined with commas into one path segment, so ids a and b give
            // '.../a,b?api_key=K'. A null list throws, and an empty list leaves a trailing slash.
            return string.Format("{0}{1}/{2}?api_key={3}", settings.BaseUrl, EnumStrings.ServiceEndpointStrings[ServiceEndpoint.LibraryFiles], string.Join(",", FileIds), settings.ApiKey);
        }
    }
}
