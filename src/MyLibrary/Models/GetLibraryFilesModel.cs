namespace LannoMex.MyLibrary.Models
{
    using Exceptions;
    using Helpers;
    using LannoMex.Models;
    using MyLibrary.Validation;
    using System.Collections.Generic;
    using LannoMex.Validation;

    /// <summary>
    /// Gets all the files in a given library.
    /// </summary>
    public class GetLibraryFilesModel : IValidatable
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
        public LibrarySource QuerySource { get; set; }

        /// <summary>
        /// Choices defined by Enums
        /// </summary>
        public LibraryType QueryType { get; set; }

        public virtual IEnumerable<ValidationError> Validate()
        {
            return LannoMex.Validation.Validator.Validate<GetLibraryFilesModel, GetLibraryFilesModelValidator>(this);
        }

        /// <summary>
        /// This is virtual, unlike most models here, so a subclass can change the address.
        /// </summary>
        public virtual string GenerateEndpoint(ICyteTraSettings settings)
        {
            // Every filter is always sent, and each enum is mapped through its own EnumStrings
            // table. An unset QueryLimit goes out as limit=0. A limit of 50 gives
            // '...?limit=50&sort_by=S&source=O&type=T&api_key=K'.
            return string.Format("{0}{1}?limit={2}&sort_by={3}&source={4}&type={5}&api_key={6}",
                                 settings.BaseUrl,
                                 EnumStrings.ServiceEndpointStrings[ServiceEndpoint.LibraryFiles],
                                 QueryLimit,
                                 EnumStrings.LibrarySortByStrings[QuerySortBy],
                                 EnumStrings.LibrarySourceStrings[QuerySource],
                                 EnumStrings.LibraryTypeStrings[QueryType],
                                 settings.ApiKey);
        }
    }
}
