namespace LannoMex.MyLibrary.Models
{
    using Exceptions;
    using Helpers;
    using LannoMex.Models;
    using Newtonsoft.Json;
    using MyLibrary.Validation;
    using LannoMex.Validation;
    using System.Collections.Generic;

    /// <summary>
    /// Modify an existing folder.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class UpdateLibraryFolderModel : IValidatable
    {
        /// <summary>
        /// The 'id' of the folder to be modified.
        /// </summary>
        public string FolderId { get; set; }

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
        /// Whether or not to return the File payload.
        /// </summary>
        public SdkBoolean IncludePayload { get; set; }

        /// <summary>
        /// Runs UpdateLibraryFolderModelValidator. Run it before building the address, because a
        /// null FolderId drops the id segment.
        /// </summary>
        public virtual IEnumerable<ValidationError> Validate()
        {
            return LannoMex.Validation.Validator.Validate<UpdateLibraryFolderModel, UpdateLibraryFolderModelValidator>(this);
        }

        /// <summary>
        /// FolderId and IncludePayload go in the address. OptIn serialization keeps them out of the
        /// body, which carries only name and parent_id.
        /// </summary>
        public string GenerateEndpoint(ICyteTraSettings settings)
        {
            return string.Format("{0}{1}/{2}?include_payload={3}&api_key={4}",
                                 settings.BaseUrl,
                                 EnumStrings.ServiceEndpointStrings[ServiceEndpoint.LibraryFolders],
                                 FolderId,
                                 EnumStrings.SdkBooleanStrings[IncludePayload],
                                 settings.ApiKey);
        }
    }
}
