namespace LannoMex.MyLibrary.Models
{
    using Exceptions;
    using Helpers;
    using LannoMex.Models;
    using MyLibrary.Validation;
    using System.Collections.Generic;
    using LannoMex.Validation;
    
    /// <summary>
    /// Get the file processing status of one or more files in the Library. The return will indicate if an uploaded file is processing, completed, or if an error occured.
    /// </summary>
    public class GetLibraryFileStatusModel : IValidatable
    {
        /// <summary>
        /// A collection of fileIds
        /// </summary>
        public IEnumerable<string> FileIds { get; set; }

        /// <summary>
        /// Validates the model
        /// </summary>
        public virtual IEnumerable<ValidationError> Validate()
        {
            return LannoMex.Validation.Validator.Validate<GetLibraryFileStatusModel, GetLibraryFileStatusModelValidator>(this);
        }

        /// <summary>
        /// Generates an endpoint path
        /// </summary>
        public string GenerateEndpoint(ICyteTraSettings settings)
        {
            // The ids are joined with commas after 'uploadstatus/', so ids a and b give
            // '.../uploadstatus/a,b?api_key=K'. A null list throws ArgumentNullException, and an
            // empty list ends the path at the slash.
            return string.Format("{0}{1}/uploadstatus/{2}?api_key={3}", settings.BaseUrl, EnumStrings.ServiceEndpointStrings[ServiceEndpoint.LibraryFiles], string.Join(",", FileIds), settings.ApiKey);
        }
    }
}
