using LannoMex.Models;
using LannoMex.MyLibrary.Models;
using System.Threading.Tasks;
using LannoMex.Validation;
using LannoMex.Helpers;
using System.Collections.Generic;
using System.Net.Http;
using Newtonsoft.Json;
using System.Linq;

namespace LannoMex.MyLibrary
{
    /// <summary>
    /// Defines methods for managing library files and folders within a CyteTra library.
    /// </summary>
    public class MyLibraryService : ServiceBase, IMyLibraryService
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MyLibraryService"/> class.
        /// Allows the service to manage a library folder's files, folders, status, etc.
        /// </summary>
        /// <param name="settings"><see cref="CyteTraSettings"/></param>
        public MyLibraryService(ICyteTraSettings settings) : base(settings)
        { }

        /// <summary>
        /// Lets the validation service and the request sender be supplied directly, so callers
        /// inside the assembly can substitute their own.
        /// </summary>
        internal MyLibraryService(ICyteTraSettings settings, IValidationService validationService, IWebServiceRequest webServiceRequest)
            : base(settings, validationService, webServiceRequest)
        { }

        #region File methods

        /// <summary>
        /// Gets a collection of <see cref="LibraryFile"/> files in the authenticated CyteTra user's library.
        /// </summary>
        /// <param name="limit">Limits the number of records that will be returned.</param>
        /// <param name="sortBy">Indicates how the returned records should be sorted.</param>
        /// <param name="source">Indicates the source that file was created from.</param>
        /// <param name="type">Indicates the type of library file to retreive.</param>
        /// <returns>A <see cref="PaginatedResult{T}"/> containing a collection of <see cref="LibraryFile"/> objects.</returns>
        public async Task<PaginatedResult<LibraryFile>> GetLibraryFilesAsync(int limit = 50, LibrarySortBy sortBy = LibrarySortBy.CreatedDateDesc,
            LibrarySource source = LibrarySource.All, LibraryType type = LibraryType.All)
        {
            GetLibraryFilesModel model = new GetLibraryFilesModel();
            model.QueryLimit = limit;
            model.QuerySortBy = sortBy;
            model.QuerySource = source;
            model.QueryType = type;

            // Validation runs before any request is built, so bad input fails here without a
            // network call.
            validationService.Validate(model);

            return await webServiceRequest.GetDeserializedAsync<PaginatedResult<LibraryFile>>(new System.Uri(model.GenerateEndpoint(settings)), settings.AuthToken);
        }

        /// <summary>
        /// Gets a collection of <see cref="LibraryFile"/> files within a specific folder in a CyteTra user's library.
        /// </summary>
        /// <param name="folderId">The folder in the authenticated CyteTra user's library.
        /// The default folder is named 'root' with an id of "0".</param>
        /// <returns>A <see cref="PaginatedResult{T}"/> containing a collection of <see cref="LibraryFile"/> objects.</returns>
        public async Task<PaginatedResult<LibraryFile>> GetLibraryFilesByFolderAsync(string folderId)
        {
            GetLibraryFilesByFolderModel model = new GetLibraryFilesByFolderModel();
            model.FolderId = folderId;

            validationService.Validate(model);

            return await webServiceRequest.GetDeserializedAsync<PaginatedResult<LibraryFile>>(new System.Uri(model.GenerateEndpoint(settings)), settings.AuthToken);
        }

        /// <summary>
        /// Gets a <see cref="LibraryFile"/> from the authenticated CyteTra user's library.
        /// </summary>
        /// <param name="fileId">The ID of the <see cref="LibraryFile"/> to return.</param>
        /// <returns>A <see cref="LibraryFile"/>.</returns>
        public async Task<LibraryFile> GetLibraryFileAsync(string fileId)
        {
            GetLibraryFileModel model = new GetLibraryFileModel();
            model.FileId = fileId;

            validationService.Validate(model);

            return await webServiceRequest.GetDeserializedAsync<LibraryFile>(new System.Uri(model.GenerateEndpoint(settings)), settings.AuthToken);
        }

        /// <summary>
        /// Updates a <see cref="LibraryFile"/> from the authenticated CyteTra user's library.
        /// </summary>
        /// <param name="fileId">The ID of the <see cref="LibraryFile"/> to be updated.</param>
        /// <param name="folderId">The ID of the <see cref="LibraryFolder"/> this <see cref="LibraryFile"/> belongs within.</param>
        /// <param name="name">Indicates how the <see cref="LibraryFile"/> will be renamed.</param>
        /// <param name="description">Is a description of the the contents of the file.</param>
        /// <param name="includePayload">When true, the <see cref="LibraryFile"/> payload is returned in the API response.</param>
        /// <returns>A <see cref="LibraryFile"/>.</returns>
        public async Task<LibraryFile> UpdateLibraryFileAsync(string fileId, string folderId, string name, string description, SdkBoolean includePayload)
        {
            UpdateLibraryFileModel model = new UpdateLibraryFileModel();
            model.FileId = fileId;
            model.FolderId = folderId;
            model.Name = name;
            model.Description = description;
            model.IncludePayload = includePayload;

            validationService.Validate(model);

            // The whole model is serialized as the request body, so every field set above,
            // including IncludePayload, is sent to the API.
            return await webServiceRequest.PutDeserializedAsync<UpdateLibraryFileModel, LibraryFile>(new System.Uri(model.GenerateEndpoint(settings)), settings.AuthToken, model);
        }

        /// <summary>
        /// Deletes multiple <see cref="LibraryFile"/> files from the authenticated CyteTra user's library.
        /// </summary>
        /// <param name="fileIds">Library file IDs to delete.</param>
        /// <returns>A <see cref="Task"/>.</returns>
        public async Task DeleteLibraryFilesAsync(IEnumerable<string> fileIds)
        {
            DeleteLibraryFileModel model = new DeleteLibraryFileModel();
            model.FileIds = fileIds;

            validationService.Validate(model);

            // The IDs are carried in the endpoint built from the model; no request body is sent
            // with the delete.
            await webServiceRequest.DeleteAsync(new System.Uri(model.GenerateEndpoint(settings)), settings.AuthToken);
        }

        /// <summary>
        /// Adds one or more files to the authenticated CyteTra user's library.
        /// </summary>
        /// <param name="fileName">The filename to the new file to create in the library.</param>
        /// <param name="folderId">The ID of the <see cref="LibraryFolder"/>.
        /// The default folder is named 'root' with an id of "0".
        /// Call <see cref="GetLibraryFolderCollectionAsync(int, LibrarySortBy)"/> to get a list of library folders.</param>
        /// <param name="description">Is a description of the the contents of the file.</param>
        /// <param name="source">A representation of the source from which the file was created.</param>
        /// <param name="fileType">The type of library file content to return. Can be 'files', 'images', or 'all'.</param>
        /// <param name="data">The data that will be added to the file.</param>
        /// <returns>The ID of new <see cref="LibraryFile"/>.</returns>
        public async Task<string> AddLibraryFileAsync(string fileName, string folderId, string description, LibrarySource source, LibraryFileType fileType, byte[] data)
        {
            AddLibraryFileModel model = new AddLibraryFileModel();
            model.FileName = fileName;
            model.FolderId = folderId;
            model.Description = description;
            // Enum values are turned into the strings the API expects through the lookup tables; a
            // value missing from a table throws here, before validation runs.
            model.Source = EnumStrings.LibrarySourceStrings[source];
            model.FileType = EnumStrings.LibraryFileTypeStrings[fileType];
            model.Data = data;

            validationService.Validate(model);

            // The upload is sent as multipart form data, one part per key, with the raw bytes
            // under "data"; the values come from the validated model rather than the raw
            // arguments.
            List<KeyValuePair<string, object>> fileData = new List<KeyValuePair<string, object>>();
            fileData.Add(new KeyValuePair<string, object>("file_name", model.FileName));
            fileData.Add(new KeyValuePair<string, object>("folder_id", model.FolderId));
            fileData.Add(new KeyValuePair<string, object>("description", model.Description));
            fileData.Add(new KeyValuePair<string, object>("source", model.Source));
            fileData.Add(new KeyValuePair<string, object>("file_type", model.FileType));
            fileData.Add(new KeyValuePair<string, object>("data", model.Data));
            HttpResponseMessage result = await webServiceRequest.PostMultipartAsync(new System.Uri(model.GenerateEndpoint(settings)), settings.AuthToken, fileData);

            // The new file's ID is taken from the last path segment of the Location header; if the
            // response carries no Location header, null is returned rather than an error.
            return result.Headers.Location == null ? null : result.Headers.Location.Segments.Last();
        }

        /// <summary>
        /// Returns the status of <see cref="LibraryFile"/> file in the authenticated CyteTra user's library.
        /// </summary>
        /// <param name="fileIds">A list of library file IDs to retrieve their status. Can't pass more than 10.</param>
        /// <returns>A collection of <see cref="LibraryFileStatus"/> objects.</returns>
        public async Task<IEnumerable<LibraryFileStatus>> GetLibraryFilesStatusAsync(IEnumerable<string> fileIds)
        {
            GetLibraryFileStatusModel model = new GetLibraryFileStatusModel();
            model.FileIds = fileIds;

            validationService.Validate(model);

            // At most 10 IDs may be passed, per the parameter notes; the IDs go in the endpoint
            // and a status is returned for each.
            return await webServiceRequest.GetDeserializedAsync<IEnumerable<LibraryFileStatus>>(new System.Uri(model.GenerateEndpoint(settings)), settings.AuthToken);
        }

        /// <summary>
        /// Moves one or more files from their current location to another <see cref="LibraryFolder"/> folder.
        /// </summary>
        /// <param name="fileIds">The <see cref="LibraryFile"/> file IDs to move.</param>
        /// <param name="destinationFolderId">The destination <see cref="LibraryFolder"/> folder ID to move the files to.</param>
        /// <returns>Move operation results.</returns>
        public async Task<IEnumerable<LibraryFileMoveResult>> MoveLibraryFilesAsync(IEnumerable<string> fileIds, string destinationFolderId)
        {
            MoveLibraryFileModel model = new MoveLibraryFileModel();
            model.FileIds = fileIds;
            model.FolderId = destinationFolderId;

            validationService.Validate(model);

            // Only the ID list is sent as the request body; the destination folder travels in the
            // endpoint built from the model, so FolderId must be set before GenerateEndpoint is
            // called.
            return await webServiceRequest.PutDeserializedAsync<IEnumerable<string>, IEnumerable<LibraryFileMoveResult>>(new System.Uri(model.GenerateEndpoint(settings)), settings.AuthToken, model.FileIds);
        }

        /// <summary>
        /// Get a summary of the authenticated CyteTra user's library.
        /// </summary>
        /// <returns><see cref="LibrarySummaryInformation"/> object.</returns>
        public async Task<LibrarySummaryInformation> GetLibrarySummaryInformationAsync()
        {
            // The summary request takes no input, so there is nothing to validate and the endpoint
            // comes straight from the fixed library route.
            SimpleModel model = new SimpleModel(ServiceEndpoint.Library);

            string endpoint = model.GenerateEndpoint(settings);

            return await webServiceRequest.GetDeserializedAsync<LibrarySummaryInformation>(new System.Uri(endpoint), settings.AuthToken);
        }

        #endregion

        #region Folder methods

        /// <summary>
        /// Gets a collection of <see cref="LibraryFolder"/> folders in the authenticated CyteTra user's library.
        /// </summary>
        /// <param name="limit">Limits the number of records that will be returned.</param>
        /// <param name="sortBy">Indicates how the returned records should be sorted.</param>
        /// <returns>A <see cref="PaginatedResult{T}"/> containing a collection of <see cref="LibraryFolder"/> objects.</returns>
        public async Task<PaginatedResult<LibraryFolder>> GetLibraryFolderCollectionAsync(int limit = 50, LibrarySortBy sortBy = LibrarySortBy.CreatedDateDesc)
        {
            GetLibraryFolderCollectionModel model = new GetLibraryFolderCollectionModel();
            model.QueryLimit = limit;
            model.QuerySortBy = sortBy;

            validationService.Validate(model);

            return await webServiceRequest.GetDeserializedAsync<PaginatedResult<LibraryFolder>>(new System.Uri(model.GenerateEndpoint(settings)), settings.AuthToken);
        }

        /// <summary>
        /// Creates a new <see cref="LibraryFolder"/> in the authenticated CyteTra user's library.
        /// </summary>
        /// <param name="name">Indicates the display name of the new <see cref="LibraryFolder"/>.</param>
        /// <param name="parentFolderId">Indicates the ID of the parent <see cref="LibraryFolder"/>.
        /// If the id is not valid, the default folder is used.
        /// The default folder is named 'root' with an id of "0".</param>
        ///<returns>A <see cref="LibraryFolder"/>.</returns>
        public async Task<LibraryFolder> CreateLibraryFolderAsync(string name, string parentFolderId)
        {
            CreateLibraryFolderModel model = new CreateLibraryFolderModel();
            model.Name = name;
            model.ParentId = parentFolderId;

            validationService.Validate(model);

            // The model is both validated and sent as the body; a parent ID the API does not
            // recognise puts the folder under root, per the parameter notes.
            return await webServiceRequest.PostDeserializedAsync<CreateLibraryFolderModel, LibraryFolder>(new System.Uri(model.GenerateEndpoint(settings)), settings.AuthToken, model);
        }

        /// <summary>
        /// Gets a <see cref="LibraryFolder"/> from the authenticated CyteTra user's library.
        /// </summary>
        /// <param name="folderId">The ID of the <see cref="LibraryFolder"/> to return.</param>
        /// <returns>A <see cref="LibraryFolder"/>.</returns>
        public async Task<LibraryFolder> GetLibraryFolderAsync(string folderId)
        {
            GetLibraryFolderModel model = new GetLibraryFolderModel();
            model.FolderId = folderId;

            validationService.Validate(model);

            return await webServiceRequest.GetDeserializedAsync<LibraryFolder>(new System.Uri(model.GenerateEndpoint(settings)), settings.AuthToken);
        }

        /// <summary>
        /// Updates a <see cref="LibraryFolder"/> to a new display name within authenticated CyteTra user's account.
        /// </summary>
        /// <param name="folderId">The ID <see cref="LibraryFolder"/> whose display name will be updated.
        /// The root folder cannot be updated.
        /// The default folder is named 'root' with an id of "0"</param>
        /// <param name="name">Indicates how the <see cref="LibraryFolder"/> will be renamed.</param>
        /// <param name="parentId">Indicates the parent <see cref="LibraryFolder"/> this folder will be moved to; null keeps its current parent.</param>
        /// <param name="includePayload">When true, the <see cref="LibraryFolder"/> payload is returned in the API response.</param>
        /// <returns>A <see cref="LibraryFolder"/></returns>
        public async Task<LibraryFolder> UpdateLibraryFolderAsync(string folderId, string name, string parentId, SdkBoolean includePayload)
        {
            UpdateLibraryFolderModel model = new UpdateLibraryFolderModel();
            model.FolderId = folderId;
            model.Name = name;
            // A null parent keeps the folder's current parent, so a rename does not move it.
            model.ParentId = parentId ?? (await this.GetLibraryFolderAsync(folderId)).ParentId;
            model.IncludePayload = includePayload;

            validationService.Validate(model);
            
            // The model is sent as the body, with the parent ID already filled in above.
            return await webServiceRequest.PutDeserializedAsync<UpdateLibraryFolderModel, LibraryFolder>(new System.Uri(model.GenerateEndpoint(settings)), settings.AuthToken, model);
        }

        /// <summary>
        /// Deletes a <see cref="LibraryFolder"/> from the authenticated CyteTra user's library.
        /// </summary>
        /// <param name="folderId">The ID <see cref="LibraryFolder"/> that will be deleted.</param>
        /// <returns>A <see cref="Task"/>.</returns>
        public async Task DeleteLibraryFolderAsync(string folderId)
        {
            DeleteLibraryFolderModel model = new DeleteLibraryFolderModel();
            model.FolderId = folderId;

            validationService.Validate(model);

            await webServiceRequest.DeleteAsync(new System.Uri(model.GenerateEndpoint(settings)), settings.AuthToken);
        }

        #endregion

        #region Trash methods

        /// <summary>
        /// Gets a collection of <see cref="LibraryFile"/> files from the authenticated CyteTra user's library Trash folder.
        /// </summary>
        /// <param name="limit">Limits the number of records that will be returned.</param>
        /// <param name="sortBy">Indicates how the returned records should be sorted.</param>
        /// <param name="type">Indicates the type of library file to retreive.</param>
        /// <returns>A <see cref="PaginatedResult{T}"/> containing a collection of <see cref="LibraryFile"/> objects.</returns>
        public async Task<PaginatedResult<LibraryFile>> GetTrashFilesAsync(int limit = 50, LibrarySortBy sortBy = LibrarySortBy.CreatedDateDesc, LibraryType type = LibraryType.All)
        {
            GetTrashFilesModel model = new GetTrashFilesModel();
            model.QueryLimit = limit;
            model.QuerySortBy = sortBy;
            model.QueryType = type;

            validationService.Validate(model);
            

            return await webServiceRequest.GetDeserializedAsync<PaginatedResult<LibraryFile>>(new System.Uri(model.GenerateEndpoint(settings)), settings.AuthToken);
        }

        /// <summary>
        /// Permanently deletes all library file that are currently within the library trash folder.
        /// </summary>
        /// <returns>A <see cref="Task"/>.</returns>
        public async Task DeleteTrashFilesAsync()
        {
            // Emptying the trash takes no input and skips validation; the delete applies to every
            // file in the trash at once.
            SimpleModel model = new SimpleModel(ServiceEndpoint.LibraryTrashFolder);

            string endpoint = model.GenerateEndpoint(settings);

            await webServiceRequest.DeleteAsync(new System.Uri(endpoint), settings.AuthToken);
        }

        #endregion
    }
}
