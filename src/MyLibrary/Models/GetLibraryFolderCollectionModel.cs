namespace LannoMex.MyLibrary.Models
{
    using Exceptions;
    using Helpers;
    using LannoMex.Models;
    using MyLibrary.Validation;
    using System.Collections.Generic;
    using LannoMex.Validation;

    /// <summary>
    /// Returns the collection of folders (Library Folder Collection) for a given library.
    /// </summary>
    public class GetLibraryFolderCollectionModel : IValidatable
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
        /// Validates the model.
        /// </summary>
        public virtual IEnumerable<ValidationError> Validate()
        {
            return LannoMex.Validation.Validator.Validate<GetLibraryFolderCollectionModel, GetLibraryFolderCollectionModelValidator>(this);
        }

        /// <summary>
        /// Generates an endpoint path
        /// </summary>
        public string GenerateEndpoint(ICyteTraSettings settings)
        {
            // Both query values are always sent. An unset QueryLimit goes out as limit=0, and an
            // unset sort as the string mapped for the enum's default value. A limit of 20 gives
            // '...?limit=20&sort_by=S&api_key=K'.
            return string.Format("{0}{1}?limit={2}&sort_by={3}&api_key={4}",
                                 settings.BaseUrl,
                                 EnumStrings.ServiceEndpointStrings[ServiceEndpoint.LibraryFolders],
                                 QueryLimit,
                                 EnumStrings.LibrarySortByStrings[QuerySortBy],
                                 settings.ApiKey);
        }
    }
}
