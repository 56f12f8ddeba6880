/*
 * Request model for uploading a library file. Validate runs AddLibraryFileModelValidator through
 * the shared Validator, and GenerateEndpoint returns the library-files URL with only the api_key
 * query and no file id in the path. None of its properties carry JsonProperty names.
 */
namespace LannoMex.MyLibrary.Models
{
    using Exceptions;
    using Helpers;
    using LannoMex.Models;
    using System.Collections.Generic;
    using LannoMex.Validation;
    using MyLibrary.Validation;

    public class AddLibraryFileModel : IValidatable
    {
        public string FileName { get; set; }
        public string FolderId { get; set; }
        public string Description { get; set; }
        public string Source { get; set; }
        public string FileType { get; set; }
        public byte[] Data { get; set; }

        public virtual IEnumerable<ValidationError> Validate()
        {
            return LannoMex.Validation.Validator.Validate<AddLibraryFileModel, AddLibraryFileModelValidator>(this);
        }

        public string GenerateEndpoint(ICyteTraSettings settings)
        {
            return string.Format("{0}{1}?api_key={2}", settings.BaseUrl, EnumStrings.ServiceEndpointStrings[ServiceEndpoint.LibraryFiles], settings.ApiKey);
        }
    }
}
