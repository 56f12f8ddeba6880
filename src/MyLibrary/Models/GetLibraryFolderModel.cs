namespace LannoMex.MyLibrary.Models
{
    using Exceptions;
    using Helpers;
    using LannoMex.Models;
    using MyLibrary.Validation;
    using System.Collections.Generic;
    using LannoMex.Validation;

    /// <summary>
    /// Gets a single Library Folder by id.
    /// </summary>
    public class GetLibraryFolderModel : IValidatable
    {
        /// <summary>
        /// Folder Id
        /// </summary>
        public string FolderId { get; set; }

        /// <summary>
        /// Validates the model.
        /// </summary>
        public virtual IEnumerable<ValidationError> Validate()
        {
            return LannoMex.Validation.Validator.Validate<GetLibraryFolderModel, GetLibraryFolderModelValidator>(this);
        }

        /// <summary>
        /// Generates an endpoint path
        /// </summary>
        public string GenerateEndpoint(ICyteTraSettings settings)
        {
            // FolderId is inserted as one path segment without escaping. A null id gives the
            // folder collection path with a trailing slash instead of one folder.
            return string.Format("{0}{1}/{2}?api_key={3}",
                                 settings.BaseUrl,
                                 EnumStrings.ServiceEndpointStrings[ServiceEndpoint.LibraryFolders],
                                 FolderId,
                                 settings.ApiKey);
        }
    }
}
