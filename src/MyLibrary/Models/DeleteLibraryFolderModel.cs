/*
 * Names one library folder to delete. Validate delegates to DeleteLibraryFolderModelValidator
 * through the shared Validator, and GenerateEndpoint places FolderId as a path segment after the
 * folders path.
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
    /// Delete a Library Folder.
    /// </summary>
    public class DeleteLibraryFolderModel : IValidatable
    {
        /// <summary>
        /// The 'id' of the folder to be deleted.
        /// </summary>
        public string FolderId { get; set; }

        public virtual IEnumerable<ValidationError> Validate()
        {
            return LannoMex.Validation.Validator.Validate<DeleteLibraryFolderModel, DeleteLibraryFolderModelValidator>(this);
        }

        public string GenerateEndpoint(ICyteTraSettings settings)
        {
            // FolderId is inserted unescaped: a FolderId of "12" gives BaseUrl + folders path +
            // "/12?api_key=" + key, and a null FolderId leaves the segment empty.
            return string.Format("{0}{1}/{2}?api_key={3}", settings.BaseUrl, EnumStrings.ServiceEndpointStrings[ServiceEndpoint.LibraryFolders], FolderId, settings.ApiKey);
        }
    }
}
