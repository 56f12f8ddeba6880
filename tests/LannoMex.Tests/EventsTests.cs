using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using LannoMex.EventSpotEvents;
using LannoMex.Exceptions;
using LannoMex.Helpers;
using Xunit;
using TimeZone = LannoMex.Helpers.TimeZone;

namespace LannoMex.Tests
{
    [Collection("server")]
    public class EventsTests
    {
        private readonly ServerFixture server;
        private readonly EventSpotEventsService service;

        public EventsTests(ServerFixture server)
        {
            this.server = server;
            service = new EventSpotEventsService(server.Settings);
        }

        /// <summary>
        /// Builds an event that passes validation: it has a name, title, type, time zone, a contact
        /// with a well-formed email, and an address. Tests change one field of it to get either a
        /// valid update or an invalid create.
        /// </summary>
        private static Event NewEvent(string name)
        {
            return new Event
            {
                Name = name,
                Title = "About " + name,
                Type = EventSpotType.Meeting,
                TimeZoneId = TimeZone.UsCentral,
                Contact = new EventSpotContact { Name = "Host", EmailAddress = "host@example.org" },
                Address = new EventSpotAddress { City = "Springfield", CountryCode = CountryCode.CA }
            };
        }

        [Fact]
        public async Task EventsAreCreatedReadListedPageByPageAndUpdated()
        {
            var first = await service.CreateEventAsync(NewEvent("first"));
            var second = await service.CreateEventAsync(NewEvent("second"));
            // A newly created event starts as Draft.
            Assert.Equal(EventSpotStatus.Draft, first.Status);

            var read = await service.GetEventAsync(second.Id);
            Assert.Equal(TimeZone.UsCentral, read.TimeZoneId);
            Assert.Equal(CountryCode.CA, read.Address.CountryCode);

            var ids = new List<string>();
            // A page size of 1 makes one request per event. The loop follows next links until it
            // gets a page with null Results, which is what GetNextPage returns once no link is
            // left, so every event in the shared store is collected.
            for (var page = await service.GetEventsAsync(1); page.Results != null; page = await page.GetNextPage(server.Settings))
            {
                ids.AddRange(page.Results.Select(e => e.Id));
            }

            Assert.Contains("21", ids);
            Assert.Contains(first.Id, ids);
            Assert.Contains(second.Id, ids);

            var changed = NewEvent("first");
            changed.Title = "Changed";
            // changed is a fresh event from NewEvent, so the update sends every field, and the
            // status is expected to still read Draft afterwards.
            await service.UpdateEventAsync(first.Id, changed);
            var updated = await service.GetEventAsync(first.Id);
            Assert.Equal("Changed", updated.Title);
            Assert.Equal(EventSpotStatus.Draft, updated.Status);
        }

        [Fact]
        public async Task EventsArePublishedAndCancelled()
        {
            var ev = await service.CreateEventAsync(NewEvent("launch"));

            var published = await service.PublishEventAsync(ev.Id);
            Assert.Equal(EventSpotStatus.Active, published.Status);
            // Publishing moves the event to Active and sets ActiveDate; cancelling it afterwards
            // is read back as Cancelled.
            Assert.NotNull(published.ActiveDate);

            await service.CancelEventAsync(ev.Id);
            Assert.Equal(EventSpotStatus.Cancelled, (await service.GetEventAsync(ev.Id)).Status);
        }

        [Fact]
        public async Task FeesAreCreatedReadListedUpdatedAndDeletedWithTheirScope()
        {
            var ev = await service.CreateEventAsync(NewEvent("fees"));
            var fee = await service.CreateEventFeeAsync(ev.Id, new EventFee { Label = "Guest", Fee = 10, FeeScope = EventSpotFeeScope.Guests });

            // The fee scope has to survive a round trip through the server and back into the enum.
            Assert.Equal(EventSpotFeeScope.Guests, (await service.GetEventFeeAsync(ev.Id, fee.Id)).FeeScope);

            await service.UpdateEventFeeAsync(ev.Id, fee.Id, new EventFee { Label = "Member", Fee = 5, FeeScope = EventSpotFeeScope.Registrants });
            // The event was created in this test, so its only fee is the one just updated, which
            // lets Single hold.
            var listed = (await service.GetEventFeesAsync(ev.Id)).Single();
            Assert.Equal(5, listed.Fee);
            Assert.Equal(EventSpotFeeScope.Registrants, listed.FeeScope);

            await service.DeleteEventFeeAsync(ev.Id, fee.Id);
            Assert.Empty(await service.GetEventFeesAsync(ev.Id));
        }

        [Fact]
        public async Task ItemsAreCreatedReadListedUpdatedAndDeleted()
        {
            var ev = await service.CreateEventAsync(NewEvent("items"));
            var item = await service.CreateItemAsync(ev.Id, new Item { Name = "Shirt", DefaultQuantityTotal = 10, Price = 15 });
            // The available quantity is not sent; it comes back equal to the total of 10 given at
            // creation.
            Assert.Equal(10, item.DefaultQuantityAvailable);

            Assert.Equal("Shirt", (await service.GetItemAsync(ev.Id, item.Id)).Name);

            await service.UpdateItemAsync(ev.Id, item.Id, new Item { Name = "Cap", DefaultQuantityTotal = 3 });
            Assert.Equal("Cap", (await service.GetItemsAsync(ev.Id)).Single().Name);

            await service.DeleteItemAsync(ev.Id, item.Id);
            Assert.Empty(await service.GetItemsAsync(ev.Id));
        }

        [Fact]
        public async Task ItemAttributesAreCreatedReadListedUpdatedAndDeleted()
        {
            var ev = await service.CreateEventAsync(NewEvent("attributes"));
            var item = await service.CreateItemAsync(ev.Id, new Item { Name = "Shirt", DefaultQuantityTotal = 10 });
            var small = await service.CreateItemAttributeAsync(ev.Id, item.Id, new ItemAttribute { Name = "Small", QuantityTotal = 4 });
            Assert.Equal(4, small.QuantityAvailable);

            Assert.Equal("Small", (await service.GetItemAttributeAsync(ev.Id, item.Id, small.Id)).Name);
            // An attribute also shows up in its item's Attributes when the item is read, not only
            // through the attribute routes.
            Assert.Equal("Small", (await service.GetItemAsync(ev.Id, item.Id)).Attributes.Single().Name);

            await service.UpdateItemAttributeAsync(ev.Id, item.Id, small.Id, new ItemAttribute { Name = "Large", QuantityTotal = 2 });
            Assert.Equal("Large", (await service.GetItemAttributesAsync(ev.Id, item.Id)).Single().Name);

            await service.DeleteItemAttributeAsync(ev.Id, item.Id, small.Id);
            Assert.Empty(await service.GetItemAttributesAsync(ev.Id, item.Id));
        }

        [Fact]
        public async Task PromoCodesAreCreatedReadListedUpdatedAndDeleted()
        {
            var ev = await service.CreateEventAsync(NewEvent("promo"));
            var fee = await service.CreateEventFeeAsync(ev.Id, new EventFee { Label = "Entry", Fee = 20 });
            // The fee id links the code to the fee created above. A new code comes back LIVE, with
            // its available quantity equal to its total of 5.
            var code = await service.CreatePromoCodeAsync(ev.Id, new PromoCode { CodeName = "EARLY", CodeType = "DISCOUNT", DiscountPercent = 10, FeeIds = new[] { fee.Id }, QuantityTotal = 5 });
            Assert.Equal(5, code.QuantityAvailable);
            Assert.Equal("LIVE", code.Status);

            Assert.Equal(new[] { fee.Id }, (await service.GetPromoCodeAsync(ev.Id, code.Id)).FeeIds);

            var paused = await service.UpdatePromoCodeAsync(ev.Id, code.Id, new PromoCode { CodeName = "EARLY", IsPaused = true, QuantityTotal = 5 });
            // Setting IsPaused in an update is read back as the PAUSED status.
            Assert.Equal("PAUSED", paused.Status);
            Assert.Equal("EARLY", (await service.GetPromoCodesAsync(ev.Id)).Single().CodeName);

            await service.DeletePromoCodeAsync(ev.Id, code.Id);
            Assert.Empty(await service.GetPromoCodesAsync(ev.Id));
        }

        [Fact]
        public async Task RegistrantsAreListedPageByPageAndRead()
        {
            // With a page size of 2, the three registrants of event 21 come back as 31 and 32,
            // then 33 on the next page.
            var page = await service.GetEventRegistrantsAsync("21", 2);
            Assert.Equal(new[] { "31", "32" }, page.Results.Select(r => r.Id));
            Assert.Equal(new[] { "33" }, (await page.GetNextPage(server.Settings)).Results.Select(r => r.Id));

            Assert.Equal("r2@example.org", (await service.GetEventRegistrantAsync("21", "32")).Email);
        }

        [Fact]
        public async Task BadInputIsRefusedBeforeAnyRequest()
        {
            // Each call fails validation inside the service. The cases are an empty id, an event
            // with no name, a contact email that is not an address, a promo code without a name, a
            // negative fee, an empty item id, an events page size of 51 and a registrants page
            // size of 0.
            await Assert.ThrowsAsync<ValidationException>(() => service.GetEventAsync(""));
            await Assert.ThrowsAsync<ValidationException>(() => service.CreateEventAsync(NewEvent(null)));
            var badContact = NewEvent("bad contact");
            badContact.Contact.EmailAddress = "nowhere";
            await Assert.ThrowsAsync<ValidationException>(() => service.CreateEventAsync(badContact));
            await Assert.ThrowsAsync<ValidationException>(() => service.UpdateEventAsync("", NewEvent("no id")));
            await Assert.ThrowsAsync<ValidationException>(() => service.CreatePromoCodeAsync("21", new PromoCode { CodeType = "DISCOUNT" }));
            await Assert.ThrowsAsync<ValidationException>(() => service.CreateEventFeeAsync("21", new EventFee { Label = "Refund", Fee = -1 }));
            await Assert.ThrowsAsync<ValidationException>(() => service.GetItemAttributeAsync("21", "", "1"));
            await Assert.ThrowsAsync<ValidationException>(() => service.GetEventsAsync(51));
            await Assert.ThrowsAsync<ValidationException>(() => service.GetEventRegistrantsAsync("21", 0));
        }
    }
}
