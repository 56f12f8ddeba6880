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
    /// Update a library file, including the folder it belongs to.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class UpdateLibraryFileModel : IValidatable
    {
        /// <summary>
        /// The 'id' of the file to be updated.
        /// </summary>
        public string FileId { get; set; }

        /// <summary>
        /// Describes the relationship to the selected folderId.
        /// </summary>
        [JsonProperty("folder_id")]
        public string FolderId { get; set; }

        /// <summary>
        /// A human-readable display name for this File.
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// A description of the content of this File.
        /// </summary>
        [JsonProperty("description")]
        public string Description { get; set; }

        /// <summary>
        /// Whether or not to return the File payload.
        /// </summary>
        public SdkBoolean IncludePayload { get; set; }

        /// <summary>
        /// Runs UpdateLibraryFileModelValidator. Run it before building the address, because a null
        /// FileId drops the id segment.
        /// </summary>
        public virtual IEnumerable<ValidationError> Validate()
        {
            return LannoMex.Validation.Validator.Validate<UpdateLibraryFileModel, UpdateLibraryFileModelValidator>(this);
        }

        /// <summary>
        /// FileId and IncludePayload go in the address, not the body. OptIn serialization writes
        /// only folder_id, name and description.
        /// </summary>
        public string GenerateEndpoint(ICyteTraSettings settings)
        {
            // IncludePayload is mapped through SdkBooleanStrings, so file F1 gives
            // '.../F1?include_payload=B&api_key=K'.
            return string.Format("{0}{1}/{2}?include_payload={3}&api_key={4}",
                                 settings.BaseUrl,
                                 EnumStrings.ServiceEndpointStrings[ServiceEndpoint.LibraryFiles],
                                 FileId,
                                 EnumStrings.SdkBooleanStrings[IncludePayload],
                                 settings.ApiKey);
        }
    }
}
