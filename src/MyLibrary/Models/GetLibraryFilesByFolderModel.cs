namespace LannoMex.MyLibrary.Models
{
    using Exceptions;
    using Helpers;
    using LannoMex.Models;
    using MyLibrary.Validation;
    using System.Collections.Generic;
    using LannoMex.Validation;

    /// <summary>
    /// Gets the collection of files in a Library Folder by id
    /// </summary>
    public class GetLibraryFilesByFolderModel : IValidatable
    {
        /// <summary>
        /// Folder Id
        /// </summary>
        public string FolderId { get; set; }

        /// <summary>
        /// Validate the model.
        /// </summary>
        public IEnumerable<ValidationError> Validate()
        {
            return LannoMex.Validation.Validator.Validate<GetLibraryFilesByFolderModel, GetLibraryFilesByFolderModelValidator>(this);
        }

        /// <summary>
        /// Generate an endpoint URL.
        /// </summary>
        /// <param name="settings">A CyteTraSettings object.</param>
        public string GenerateEndpoint(ICyteTraSettings settings)
        {
            // Files are addressed under their folder, as '{BaseUrl}{folders
            // path}/{FolderId}/files?api_key=K'. MoveLibraryFileModel builds the same address for
            // the same folder.
            return string.Format("{0}{1}/{2}/files?api_key={3}", settings.BaseUrl, EnumStrings.ServiceEndpointStrings[ServiceEndpoint.LibraryFolders], FolderId, settings.ApiKey);
        }
    }
}
