/*
 * Declares the asynchronous operations callers use on the library. Listings come back as
 * PaginatedResult pages shaped by optional limit, sort, source and type arguments, single items
 * come back as LibraryFile or LibraryFolder, and deletions return a plain Task.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using LannoMex.Helpers;

namespace LannoMex.MyLibrary
{
    /// <summary>
    /// Library files, folders, trash and summary.
    /// </summary>
    public interface IMyLibraryService
    {
        Task<PaginatedResult<LibraryFile>> GetLibraryFilesAsync(int limit = 50, LibrarySortBy sortBy = LibrarySortBy.CreatedDateDesc,
            LibrarySource source = LibrarySource.All, LibraryType type = LibraryType.All);

        Task<PaginatedResult<LibraryFile>> GetLibraryFilesByFolderAsync(string folderId);

        Task<LibraryFile> GetLibraryFileAsync(string fileId);

        Task<LibraryFile> UpdateLibraryFileAsync(string fileId, string folderId, string name, string description, SdkBoolean includePayload);

        Task DeleteLibraryFilesAsync(IEnumerable<string> fileIds);

        Task<string> AddLibraryFileAsync(string fileName, string folderId, string description, LibrarySource source, LibraryFileType fileType, byte[] data);

        Task<IEnumerable<LibraryFileStatus>> GetLibraryFilesStatusAsync(IEnumerable<string> fileIds);

        Task<IEnumerable<LibraryFileMoveResult>> MoveLibraryFilesAsync(IEnumerable<string> fileIds, string destinationFolderId);

        Task<LibrarySummaryInformation> GetLibrarySummaryInformationAsync();

        /// <summary>
        /// Folders take a limit and a sort but no source or type filter.
        /// </summary>
        Task<PaginatedResult<LibraryFolder>> GetLibraryFolderCollectionAsync(int limit = 50, LibrarySortBy sortBy = LibrarySortBy.CreatedDateDesc);

        Task<LibraryFolder> CreateLibraryFolderAsync(string name, string parentFolderId);

        Task<LibraryFolder> GetLibraryFolderAsync(string folderId);

        Task<LibraryFolder> UpdateLibraryFolderAsync(string folderId, string name, string parentId, SdkBoolean includePayload);

        Task DeleteLibraryFolderAsync(string folderId);

        /// <summary>
        /// Unlike GetLibraryFilesAsync, this takes no source filter.
        /// </summary>
        Task<PaginatedResult<LibraryFile>> GetTrashFilesAsync(int limit = 50, LibrarySortBy sortBy = LibrarySortBy.CreatedDateDesc, LibraryType type = LibraryType.All);

        Task DeleteTrashFilesAsync();
    }
}
