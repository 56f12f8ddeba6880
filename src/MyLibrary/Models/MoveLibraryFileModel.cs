namespace LannoMex.MyLibrary.Models
{
    using Exceptions;
    using Helpers;
    using LannoMex.Models;
    using MyLibrary.Validation;
    using System.Collections.Generic;

    /// <summary>
    /// Move one or more library files to a different folder.
    /// </summary>
    public class MoveLibraryFileModel : LannoMex.Validation.IValidatable
    {
        /// <summary>
        /// The 'ids' of the files to be moved.
        /// </summary>
        public IEnumerable<string> FileIds { get; set; }

        /// <summary>
        /// The folder id of the file to move into.
        /// </summary>
        public string FolderId { get; set; }

        public virtual IEnumerable<ValidationError> Validate()
        {
            return LannoMex.Validation.Validator.Validate<MoveLibraryFileModel, MoveLibraryFileModelValidator>(this);
        }

        public string GenerateEndpoint(ICyteTraSettings settings)
        {
            // Only the target FolderId goes in the address, and FileIds are not part of it.
            // GetLibraryFilesByFolderModel builds this same address.
            return string.Format("{0}{1}/{2}/files?api_key={3}", settings.BaseUrl, EnumStrings.ServiceEndpointStrings[ServiceEndpoint.LibraryFolders], FolderId, settings.ApiKey);
        }
    }
}
