/*
 * Declares the async operations on events and on the resources under an event. Each child call
 * takes the event id first, and item attribute calls also take the item id, so ids returned by
 * earlier create calls are needed for the later ones. Event and registrant listings return
 * PaginatedResult with a default limit of 50, while fees, items, attributes and promo codes come
 * back as plain sequences. Promo code calls send a PromoCode, or a subtype of it, and receive a
 * PromoCodeResponse, which adds server-set counts and a status.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using LannoMex.Helpers;

namespace LannoMex.EventSpotEvents
{
    /// <summary>
    /// Events, and under an event its fees, items, item attributes, promo codes and registrants.
    /// </summary>
    public interface IEventSpotEventsService
    {
        /// <summary>
        /// Cancel and publish take only the event id and return an Event, unlike the delete calls,
        /// which return a bare Task.
        /// </summary>
        Task<Event> CancelEventAsync(string eventId);

        Task<Event> CreateEventAsync(Event eventSpotEvent);

        Task<EventFee> CreateEventFeeAsync(string eventId, EventFee eventFee);

        Task<Item> CreateItemAsync(string eventId, Item item);

        Task<ItemAttribute> CreateItemAttributeAsync(string eventId, string itemId, ItemAttribute itemAttribute);

        /// <summary>
        /// T may be PromoCode or any subtype; whichever is sent, the result is the response model.
        /// </summary>
        Task<PromoCodeResponse> CreatePromoCodeAsync<T>(string eventId, T promoCode)
            where T : PromoCode;

        Task DeleteEventFeeAsync(string eventId, string feeId);

        Task DeleteItemAsync(string eventId, string itemId);

        Task DeleteItemAttributeAsync(string eventId, string itemId, string attributeId);

        Task DeletePromoCodeAsync(string eventId, string promoCodeId);

        Task<Event> GetEventAsync(string eventId);

        Task<EventFee> GetEventFeeAsync(string eventId, string feeId);

        Task<IEnumerable<EventFee>> GetEventFeesAsync(string eventId);

        Task<EventRegistrant> GetEventRegistrantAsync(string eventId, string registrantId);

        Task<PaginatedResult<EventRegistrant>> GetEventRegistrantsAsync(string eventId, int limit = 50);

        /// <summary>
        /// The default of 50 equals the upper bound that GetEventsModelValidator accepts for Limit.
        /// </summary>
        Task<PaginatedResult<EventResponse>> GetEventsAsync(int limit = 50);

        Task<Item> GetItemAsync(string eventId, string itemId);

        Task<ItemAttribute> GetItemAttributeAsync(string eventId, string itemId, string attributeId);

        Task<IEnumerable<Item>> GetItemsAsync(string eventId);

        Task<IEnumerable<ItemAttribute>> GetItemAttributesAsync(string eventId, string itemId);

        Task<PromoCodeResponse> GetPromoCodeAsync(string eventId, string promoCodeId);

        Task<IEnumerable<PromoCodeResponse>> GetPromoCodesAsync(string eventId);

        Task<Event> PublishEventAsync(string eventId);

        Task<Event> UpdateEventAsync(string eventId, Event eventSpotEvent);

        Task<EventFee> UpdateEventFeeAsync(string eventId, string feeId, EventFee eventFee);

        Task<Item> UpdateItemAsync(string eventId, string itemId, Item item);

        Task<ItemAttribute> UpdateItemAttributeAsync(string eventId, string itemId, string attributeId, ItemAttribute itemAttribute);

        Task<PromoCodeResponse> UpdatePromoCodeAsync<T>(string eventId, string promoCodeId, T promoCode)
            where T : PromoCode;
    }
}
