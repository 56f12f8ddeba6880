using Newtonsoft.Json;
using LannoMex.Exceptions;
using LannoMex.Helpers;
using LannoMex.Models;
using LannoMex.MyLibrary.Validation;
using LannoMex.Validation;
using System.Collections.Generic;

namespace LannoMex.MyLibrary.Models
{
    /// <summary>
    /// Library Folders are private collections over which only an account's "Owner" has deletion rights. 
    /// They may be populated with files that are private to any library user and are useful for sorting and organizing content. 
    /// By design, each account management tool will have its own Library, Library Folder Collection, and Library Trash folder.
    /// </summary>
    public class CreateLibraryFolderModel : IValidatable
    {
        /// <summary>
        /// Display name of the folder.
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// The 'id' of the parent Folder. The default is Library.
        /// </summary>
        [JsonProperty("parent_id")]
        public string ParentId { get; set; }

        /// <summary>
        /// Runs CreateLibraryFolderModelValidator. Any errors it returns name fields that must be
        /// fixed before the request is built.
        /// </summary>
        public virtual IEnumerable<ValidationError> Validate()
        {
            return LannoMex.Validation.Validator.Validate<CreateLibraryFolderModel, CreateLibraryFolderModelValidator>(this);
        }

        /// <summary>
        /// Only the key goes in the address. Name and ParentId are serialized under 'name' and
        /// 'parent_id' instead.
        /// </summary>
        public string GenerateEndpoint(ICyteTraSettings settings)
        {
            return string.Format("{0}{1}?api_key={2}", settings.BaseUrl, EnumStrings.ServiceEndpointStrings[ServiceEndpoint.LibraryFolders], settings.ApiKey);
        }
    }
}
