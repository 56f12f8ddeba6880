using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using LannoMex.Exceptions;
using LannoMex.Helpers;
using LannoMex.MyLibrary;
using Xunit;

namespace LannoMex.Tests
{
    [Collection("server")]
    public class LibraryTests
    {
        private readonly MyLibraryService service;

        public LibraryTests(ServerFixture server)
        {
            service = new MyLibraryService(server.Settings);
        }

        /// <summary>
        /// Returns a page's file ids in the order the server sent them.
        /// </summary>
        private static List<string> Ids(PaginatedResult<LibraryFile> page)
        {
            return page.Results.Select(f => f.Id).ToList();
        }

        private Task<string> AddAsync(string name, LibraryFileType type, string folderId = "0")
        {
            return service.AddLibraryFileAsync(name, folderId, "About " + name, LibrarySource.MyComputer, type, Encoding.UTF8.GetBytes(name));
        }

        [Fact]
        public async Task SummaryCountsWhatWasAdded()
        {
            // Summary counts are read before and after, because other tests add to the same store.
            // One folder and one 100-byte PNG should raise the folder, file and image counts by
            // one each and the bytes used by 100.
            var before = (await service.GetLibrarySummaryInformationAsync()).UsageSummary;

            await service.CreateLibraryFolderAsync("Counted", "0");
            await service.AddLibraryFileAsync("photo.png", "0", "A picture", LibrarySource.MyComputer, LibraryFileType.Png, new byte[100]);

            var after = (await service.GetLibrarySummaryInformationAsync()).UsageSummary;
            Assert.Equal(before.FolderCount + 1, after.FolderCount);
            Assert.Equal(before.FileCount + 1, after.FileCount);
            Assert.Equal(before.ImageCount + 1, after.ImageCount);
            Assert.Equal(before.TotalBytesUsed + 100, after.TotalBytesUsed);
        }

        [Fact]
        public async Task FoldersAreCreatedReadListedInOrderRenamedMovedAndDeleted()
        {
            var parent = await service.CreateLibraryFolderAsync("Alpha", "0");
            var child = await service.CreateLibraryFolderAsync("Beta", parent.FolderId);
            // A folder under a top-level folder sits at level 2, and reading the parent shows it
            // as the only child.
            Assert.Equal(2, child.Level);
            Assert.Equal("Beta", (await service.GetLibraryFolderAsync(parent.FolderId)).Children.Single().Name);

            // Limit 1000 returns every folder in one page. Ascending by name puts Alpha before
            // Beta, and the descending listing must be its exact mirror.
            var byName = (await service.GetLibraryFolderCollectionAsync(1000, LibrarySortBy.Name)).Results.Select(f => f.FolderId).ToList();
            var byNameDesc = (await service.GetLibraryFolderCollectionAsync(1000, LibrarySortBy.NameDesc)).Results.Select(f => f.FolderId);
            Assert.True(byName.IndexOf(parent.FolderId) < byName.IndexOf(child.FolderId));
            Assert.Equal(Enumerable.Reverse(byName), byNameDesc);
            Assert.Single((await service.GetLibraryFolderCollectionAsync(1)).Results);

            // A null parent id keeps the folder under its current parent, and SdkBoolean.True
            // returns the updated folder.
            var renamed = await service.UpdateLibraryFolderAsync(child.FolderId, "Gamma", null, SdkBoolean.True);
            Assert.Equal("Gamma", renamed.Name);
            Assert.Equal(parent.FolderId, renamed.ParentId);

            // SdkBoolean.False makes the call return null, yet the move to folder "0" still takes
            // effect.
            Assert.Null(await service.UpdateLibraryFolderAsync(child.FolderId, "Delta", "0", SdkBoolean.False));
            Assert.Equal("0", (await service.GetLibraryFolderAsync(child.FolderId)).ParentId);

            // The child was moved out earlier, so deleting the parent does not touch it; only the
            // parent is checked as gone.
            await service.DeleteLibraryFolderAsync(parent.FolderId);
            var gone = await Assert.ThrowsAsync<WebServiceException>(() => service.GetLibraryFolderAsync(parent.FolderId));
            Assert.Equal(HttpStatusCode.NotFound, gone.StatusCode);
        }

        [Fact]
        public async Task FilesAreAddedFromBytesReadUpdatedAndTheirUploadStatusRead()
        {
            var first = await AddAsync("first.txt", LibraryFileType.Txt);
            var second = await AddAsync("second.jpg", LibraryFileType.Jpg);

            var file = await service.GetLibraryFileAsync(first);
            Assert.Equal("first.txt", file.Name);
            // AddAsync stores the bytes of "first.txt", which is 9 bytes in UTF-8.
            Assert.Equal(9, file.Size);

            // Statuses come back in the order the ids were asked for, and newly added files are
            // Active.
            var statuses = (await service.GetLibraryFilesStatusAsync(new[] { first, second })).ToList();
            Assert.Equal(new[] { first, second }, statuses.Select(s => s.FileId));
            Assert.All(statuses, s => Assert.Equal(LibraryStatus.Active, s.Status));

            var updated = await service.UpdateLibraryFileAsync(second, "0", "renamed.jpg", "Renamed", SdkBoolean.True);
            Assert.Equal("renamed.jpg", updated.Name);
            Assert.Equal("Renamed", (await service.GetLibraryFileAsync(second)).Description);
        }

        [Fact]
        public async Task FilesAreListedWithEachFilterAndByFolder()
        {
            var folder = await service.CreateLibraryFolderAsync("Listing", "0");
            var image = await service.AddLibraryFileAsync("listed.gif", folder.FolderId, "Image", LibrarySource.StockImage, LibraryFileType.Gif, new byte[] { 1 });
            var document = await service.AddLibraryFileAsync("listed.pdf", folder.FolderId, "Document", LibrarySource.Facebook, LibraryFileType.Pdf, new byte[] { 2 });

            var images = Ids(await service.GetLibraryFilesAsync(1000, type: LibraryType.Images));
            Assert.Contains(image, images);
            Assert.DoesNotContain(document, images);

            var fromFacebook = Ids(await service.GetLibraryFilesAsync(1000, source: LibrarySource.Facebook));
            Assert.Contains(document, fromFacebook);
            Assert.DoesNotContain(image, fromFacebook);

            // Limit 1 with the default order returns the newest file, which is the document added
            // last. Sorting by CreatedDate ascending puts it last.
            Assert.Equal(new[] { document }, Ids(await service.GetLibraryFilesAsync(1)));
            var oldestFirst = Ids(await service.GetLibraryFilesAsync(1000, LibrarySortBy.CreatedDate));
            Assert.Equal(document, oldestFirst.Last());

            var inFolder = Ids(await service.GetLibraryFilesByFolderAsync(folder.FolderId));
            // The folder's contents are compared without regard to order.
            Assert.Equal(new[] { document, image }.OrderBy(id => id), inFolder.OrderBy(id => id));
        }

        [Fact]
        public async Task FilesAreMovedDeletedToTheTrashListedThereAndTheTrashEmptied()
        {
            var folder = await service.CreateLibraryFolderAsync("Destination", "0");
            var document = await AddAsync("moved.txt", LibraryFileType.Txt);
            var image = await AddAsync("moved.png", LibraryFileType.Png);

            // The move results come back in the order the ids were given.
            var moved = await service.MoveLibraryFilesAsync(new[] { document, image }, folder.FolderId);
            Assert.Equal(new[] { document, image }, moved.Select(m => m.FileId));
            Assert.Equal(folder.FolderId, (await service.GetLibraryFileAsync(document)).FolderId);

            // Deleting sends files to the trash: their status reads Deleted and they leave their
            // folder, but the trash listing and its type filter still show them.
            await service.DeleteLibraryFilesAsync(new[] { document, image });
            Assert.All(await service.GetLibraryFilesStatusAsync(new[] { document, image }), s => Assert.Equal(LibraryStatus.Deleted, s.Status));
            Assert.Empty((await service.GetLibraryFilesByFolderAsync(folder.FolderId)).Results);

            var trashedImages = Ids(await service.GetTrashFilesAsync(1000, type: LibraryType.Images));
            Assert.Contains(image, trashedImages);
            Assert.DoesNotContain(document, trashedImages);

            // Emptying the trash removes the files completely, so reading one afterwards fails.
            await service.DeleteTrashFilesAsync();
            Assert.Empty((await service.GetTrashFilesAsync()).Results);
            await Assert.ThrowsAsync<WebServiceException>(() => service.GetLibraryFileAsync(document));
        }

        [Fact]
        public async Task BadInputIsRefusedBeforeAnyRequest()
        {
            await Assert.ThrowsAsync<ValidationException>(() => service.GetLibraryFileAsync(""));
            // 77 letters plus ".txt" make an 81-character name, which the service refuses. A limit
            // of 0, a blank id among several and a 41-character folder name are refused the same
            // way.
            await Assert.ThrowsAsync<ValidationException>(() => AddAsync(new string('a', 77) + ".txt", LibraryFileType.Txt));
            await Assert.ThrowsAsync<ValidationException>(() => service.GetLibraryFilesAsync(0));
            await Assert.ThrowsAsync<ValidationException>(() => service.GetLibraryFolderCollectionAsync(0));
            await Assert.ThrowsAsync<ValidationException>(() => service.DeleteLibraryFilesAsync(new[] { "1", " " }));
            await Assert.ThrowsAsync<ValidationException>(() => service.UpdateLibraryFolderAsync("1", new string('x', 41), "0", SdkBoolean.True));
        }
    }
}
