namespace LannoMex.MyLibrary.Models
{
    using Exceptions;
    using Helpers;
    using LannoMex.Models;
    using MyLibrary.Validation;
    using System.Collections.Generic;
    using LannoMex.Validation;

    /// <summary>
    /// Gets the collection of files in the Library Trash folder.
    /// </summary>
    public class GetTrashFilesModel : IValidatable
    {
        /// <summary>
        /// x-server file list limit. Pagination is 1-based
        /// </summary>
        public int QueryLimit { get; set; }

        /// <summary>
        /// Choices defined by Enums
        /// </summary>
        public LibrarySortBy QuerySortBy { get; set; }

        /// <summary>
        /// Choices defined by Enums
        /// </summary>
        public LibraryType QueryType { get; set; }

        /// <summary>
        /// Validates the model
        /// </summary>
        public virtual IEnumerable<ValidationError> Validate()
        {
            return LannoMex.Validation.Validator.Validate<GetTrashFilesModel, GetTrashFilesModelValidator>(this);
        }

        /// <summary>
        /// Generates an endpoint path
        /// </summary>
        public string GenerateEndpoint(ICyteTraSettings settings)
        {
            // This uses the trash folder path, not the files path, and has no source filter. All
            // three query values are always sent, so an unset QueryLimit gives
            // '...?limit=0&sort_by=S&type=T&api_key=K'.
            return string.Format("{0}{1}?limit={2}&sort_by={3}&type={4}&api_key={5}",
                                 settings.BaseUrl,
                                 EnumStrings.ServiceEndpointStrings[ServiceEndpoint.LibraryTrashFolder],
                                 QueryLimit,
                                 EnumStrings.LibrarySortByStrings[QuerySortBy],
                                 EnumStrings.LibraryTypeStrings[QueryType],
                                 settings.ApiKey);
        }
    }
}
