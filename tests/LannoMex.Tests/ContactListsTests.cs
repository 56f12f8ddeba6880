using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using LannoMex.ContactLists;
using LannoMex.Exceptions;
using LannoMex.Helpers;
using LannoMex.Models;
using Xunit;

namespace LannoMex.Tests
{
    /// <summary>
    /// xUnit gives every class in one collection the same fixture instance and runs those classes
    /// one after another, so they all see the same server and the data it has built up.
    /// </summary>
    [Collection("server")]
    public class ContactListsTests
    {
        private readonly ServerFixture server;
        private readonly ContactListsService service;

        public ContactListsTests(ServerFixture server)
        {
            this.server = server;
            service = new ContactListsService(server.Settings);
        }

        [Fact]
        public async Task ListsAreCreatedReadListedUpdatedAndDeleted()
        {
            var first = await service.CreateContactListAsync(new ContactList { Name = "First" });
            var second = await service.CreateContactListAsync(new ContactList { Name = "Second" });

            Assert.Equal("Second", (await service.GetContactListAsync(second.Id)).Name);
            var all = (await service.GetContactListsAsync(null)).Select(l => l.Id).ToList();
            Assert.Contains(first.Id, all);
            Assert.Contains(second.Id, all);
            // A list that was just created has no members, so its membership page comes back with
            // an empty Results and not null.
            Assert.Empty((await service.GetContactListMembershipAsync(first.Id)).Results);

            await service.UpdateContactListAsync(first.Id, new ContactList { Name = "Renamed", Status = "HIDDEN" });
            var renamed = await service.GetContactListAsync(first.Id);
            Assert.Equal("Renamed", renamed.Name);
            Assert.Equal("HIDDEN", renamed.Status);

            await service.DeleteContactListAsync(second.Id);
            // After the delete, the server answers 404, and the service raises it as a
            // WebServiceException carrying that status.
            var gone = await Assert.ThrowsAsync<WebServiceException>(() => service.GetContactListAsync(second.Id));
            Assert.Equal(HttpStatusCode.NotFound, gone.StatusCode);
            Assert.Equal("Renamed", (await service.GetContactListAsync(first.Id)).Name);
        }

        [Fact]
        public async Task MembersAreReadPageByPageToTheEnd()
        {
            // With limit 2 and three members, the server returns 11 and 12 plus a next link whose
            // offset is 2. The next page holds only 13, and because 2 + 2 is not below 3, its next
            // link is null.
            var page = await service.GetContactListMembershipAsync("1", limit: 2);
            var ids = page.Results.Select(c => c.Id).ToList();

            page = await page.GetNextPage(server.Settings);
            ids.AddRange(page.Results.Select(c => c.Id));

            Assert.Equal(new[] { "11", "12", "13" }, ids);
            Assert.Null(page.Meta.Pagination.NextLink);
            // Following a null next link gives a page whose Results is null rather than throwing.
            Assert.Null((await page.GetNextPage(server.Settings)).Results);
        }

        [Fact]
        public async Task ModifiedSinceKeepsWhatChangedAfterIt()
        {
            var before = await service.CreateContactListAsync(new ContactList { Name = "Before" });
            // A local time is written with its offset, whose "+" must be escaped in the address.
            var since = DateTime.Now;
            var after = await service.CreateContactListAsync(new ContactList { Name = "After" });

            var lists = (await service.GetContactListsAsync(since)).Select(l => l.Id).ToList();
            Assert.Contains(after.Id, lists);
            Assert.DoesNotContain(before.Id, lists);

            // A fixed UTC instant converted to local time must still pick the same members, so the
            // offset has to reach the server.
            var members = await service.GetContactListMembershipAsync("1", new DateTime(2026, 3, 1, 0, 0, 0, DateTimeKind.Utc).ToLocalTime());
            Assert.Equal(new[] { "12", "13" }, members.Results.Select(c => c.Id));
        }

        [Fact]
        public async Task ContactReadBackValidatesItselfWithItsNestedItems()
        {
            var contacts = (await service.GetContactListMembershipAsync("1")).Results.ToDictionary(c => c.Id);

            Assert.Empty(contacts["11"].Validate());
            Assert.Equal(ContactAddressType.Business, contacts["11"].Addresses.Single().AddressType);
            Assert.Equal(ContactStatus.Unconfirmed, contacts["12"].Status);
            // The exact sequence of property names is asserted, including those from nested items,
            // so reordering the checks inside Validate fails this test.
            Assert.Equal(new[] { "Line1", "Name", "EmailAddress", "Id", "Note" }, contacts["12"].Validate().Select(e => e.PropertyName));
            Assert.Equal(new[] { "EmailAddresses" }, contacts["13"].Validate().Select(e => e.PropertyName));
        }

        [Fact]
        public async Task BadInputIsRefusedBeforeAnyRequest()
        {
            // Each call fails in the service's own validation, so no request is sent.
            await Assert.ThrowsAsync<ValidationException>(() => service.CreateContactListAsync(new ContactList()));
            await Assert.ThrowsAsync<ValidationException>(() => service.GetContactListAsync(""));
            var update = await Assert.ThrowsAsync<ValidationException>(() => service.UpdateContactListAsync("", new ContactList { Name = "No id" }));
            Assert.Equal("ListId", update.Errors.Single().PropertyName);
            await Assert.ThrowsAsync<ValidationException>(() => service.GetContactListMembershipAsync("1", limit: 501));
        }

        [Fact]
        public async Task ServerErrorsSurfaceWithTheirEndpointErrorText()
        {
            var unknown = await Assert.ThrowsAsync<WebServiceException>(() => service.GetContactListAsync("999999"));
            Assert.Equal(HttpStatusCode.NotFound, unknown.StatusCode);
            Assert.Contains("'not_found':'999999 not found'", unknown.Message);

            // The right key with a wrong token is refused by the server's first check, before any
            // route runs, with one "unauthorized" error.
            var wrongToken = new ContactListsService(new CyteTraSettings(ServerFixture.ApiKey, "wrong-token", server.Settings.BaseUrl));
            var denied = await Assert.ThrowsAsync<WebServiceException>(() => wrongToken.GetContactListsAsync(null));
            Assert.Equal(HttpStatusCode.Unauthorized, denied.StatusCode);
            Assert.Equal("unauthorized", denied.Errors.Single().ErrorKey);
        }
    }
}
