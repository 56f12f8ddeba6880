/*
 * Wraps the EventSpot REST calls for events, fees, items, item attributes, registrants and promo
 * codes behind async methods. Each method uses the same pipeline: it packs its ids and payload
 * into a request model, validates that model, builds the endpoint from the settings, and sends the
 * request through webServiceRequest with settings.AuthToken. The shared settings,
 * validationService and webServiceRequest come from ServiceBase, and no method keeps state between
 * calls. Because validation comes before the request, a Validate call that throws stops the call
 * before anything is sent.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using LannoMex.Validation;
using LannoMex.Helpers;
using LannoMex.Models;
using LannoMex.EventSpotEvents.Models;

namespace LannoMex.EventSpotEvents
{
    /// <summary>
    /// Stateless apart from the collaborators held by ServiceBase, so a single instance can serve
    /// many calls.
    /// </summary>
    public class EventSpotEventsService : ServiceBase, IEventSpotEventsService
    {
        /// <summary>
        /// Passes only the settings to ServiceBase, which supplies the validation and request
        /// services itself.
        /// </summary>
        public EventSpotEventsService(ICyteTraSettings settings)
            : base(settings) { }
        internal EventSpotEventsService(ICyteTraSettings settings, IValidationService validationService, IWebServiceRequest webServiceRequest)
            : base(settings, validationService, webServiceRequest) { }

        /// <summary>
        /// Sends a PATCH to the single-event endpoint and returns the updated event. It is the
        /// counterpart of PublishEventAsync: both use the same endpoint and differ only in the flag
        /// given to PublishCancelModel.
        /// </summary>
        public async Task<Event> CancelEventAsync(string eventId)
        {
            // The PATCH body is an array with one element. Here PublishCancelModel gets true,
            // while PublishEventAsync passes false.
            var statusPatch = new PublishCancelModel[] { new PublishCancelModel(true) };
            var cancelEventModel = new EventSpotIndividualModel() { EventId = eventId };

            // Only the event id is validated. The patch array is built from a constant and needs
            // no checks.
            validationService.Validate(cancelEventModel);

            // The generated endpoint string must form a valid absolute URI, or the Uri constructor
            // throws before any request goes out.
            return await webServiceRequest.PatchDeserializedAsync<IEnumerable<PublishCancelModel>, Event>(new Uri(cancelEventModel.GenerateEndpoint(settings)), settings.AuthToken, statusPatch);
        }

        /// <summary>
        /// POSTs a new event and returns the event the service sends back.
        /// </summary>
        public async Task<Event> CreateEventAsync(Event eventSpotEvent)
        {
            var createEventModel = new CreateEventModel() { Event = eventSpotEvent };

            // Unlike the other methods, this one validates the event object directly. The wrapper
            // model is used only to build the endpoint.
            validationService.Validate(eventSpotEvent);

            // The event is both the request body and the response type, so the returned instance
            // is a new deserialized object, not the argument.
            return await webServiceRequest.PostDeserializedAsync<Event, Event>(new Uri(createEventModel.GenerateEndpoint(settings)), settings.AuthToken, eventSpotEvent);
        }

        /// <summary>
        /// Posts a fee under the given event. The model carries the event id, which decides the
        /// endpoint, and the fee, so the two are validated together.
        /// </summary>
        public async Task<EventFee> CreateEventFeeAsync(string eventId, EventFee eventFee)
        {
            var createEventFeeModel = new CreateEventFeeModel() { EventId = eventId, EventFee = eventFee };

            validationService.Validate(createEventFeeModel);

            return await webServiceRequest.PostDeserializedAsync<EventFee, EventFee>(new Uri(createEventFeeModel.GenerateEndpoint(settings)), settings.AuthToken, eventFee);
        }

        /// <summary>
        /// Creates an item under an event. It follows the same pattern of model, validation and
        /// POST as the fee method.
        /// </summary>
        public async Task<Item> CreateItemAsync(string eventId, Item item)
        {
            var createEventItemModel = new CreateItemModel() { EventId = eventId, Item = item };

            validationService.Validate(createEventItemModel);

            return await webServiceRequest.PostDeserializedAsync<Item, Item>(new Uri(createEventItemModel.GenerateEndpoint(settings)), settings.AuthToken, item);
        }

        /// <summary>
        /// Creates an attribute for one item of an event. Both the event id and the item id go into
        /// the model, so the endpoint nests the attribute under both.
        /// </summary>
        public async Task<ItemAttribute> CreateItemAttributeAsync(string eventId, string itemId, ItemAttribute itemAttribute)
        {
            var createItemAttributeModel = new CreateItemAttributeModel() { EventId = eventId, ItemId = itemId, ItemAttribute = itemAttribute };

            validationService.Validate(createItemAttributeModel);

            return await webServiceRequest.PostDeserializedAsync<ItemAttribute, ItemAttribute>(new Uri(createItemAttributeModel.GenerateEndpoint(settings)), settings.AuthToken, itemAttribute);
        }

        /// <summary>
        /// The generic parameter lets any PromoCode subtype be sent as the body with its own
        /// serialized fields. The response is always read as PromoCodeResponse, whatever T is.
        /// </summary>
        public async Task<PromoCodeResponse> CreatePromoCodeAsync<T>(string eventId, T promoCode)
            where T : PromoCode
        {
            var createPromoCodeModel = new CreatePromoCodeModel<T>() { EventId = eventId, PromoCode = promoCode };

            validationService.Validate(createPromoCodeModel);

            // The request type T and the response type PromoCodeResponse differ, so the returned
            // object is not the promo code that was passed in.
            return await webServiceRequest.PostDeserializedAsync<T, PromoCodeResponse>(new Uri(createPromoCodeModel.GenerateEndpoint(settings)), settings.AuthToken, promoCode);
        }

        /// <summary>
        /// Deletes a fee. It uses the same info model as GetEventFeeAsync, so both calls target the
        /// same endpoint and differ only in the HTTP verb.
        /// </summary>
        public async Task DeleteEventFeeAsync(string eventId, string feeId)
        {
            var deleteEventFeeModel = new EventSpotFeeInfoModel() { EventId = eventId, FeeId = feeId };

            validationService.Validate(deleteEventFeeModel);

            // DeleteAsync gives no body back, so the task completes without a value once the
            // request finishes.
            await webServiceRequest.DeleteAsync(new Uri(deleteEventFeeModel.GenerateEndpoint(settings)), settings.AuthToken);
        }

        /// <summary>
        /// Shares EventSpotItemInfoModel with GetItemAsync. A change to that model's endpoint
        /// affects both reads and deletes.
        /// </summary>
        public async Task DeleteItemAsync(string eventId, string itemId)
        {
            var deleteItemModel = new EventSpotItemInfoModel() { EventId = eventId, ItemId = itemId };

            validationService.Validate(deleteItemModel);

            await webServiceRequest.DeleteAsync(new Uri(deleteItemModel.GenerateEndpoint(settings)), settings.AuthToken);
        }

        /// <summary>
        /// Needs all three ids, which are validated together before the delete is sent.
        /// </summary>
        public async Task DeleteItemAttributeAsync(string eventId, string itemId, string attributeId)
        {
            var deleteItemAttributeModel = new EventSpotItemAttributeInfoModel() { EventId = eventId, ItemId = itemId, AttributeId = attributeId };

            validationService.Validate(deleteItemAttributeModel);

            await webServiceRequest.DeleteAsync(new Uri(deleteItemAttributeModel.GenerateEndpoint(settings)), settings.AuthToken);
        }

        /// <summary>
        /// Uses the same model as GetPromoCodeAsync, with a DELETE in place of a GET.
        /// </summary>
        public async Task DeletePromoCodeAsync(string eventId, string promoCodeId)
        {
            var deletePromoCodeModel = new EventSpotPromoCodeInfoModel() { EventId = eventId, PromoCodeId = promoCodeId };

            validationService.Validate(deletePromoCodeModel);

            await webServiceRequest.DeleteAsync(new Uri(deletePromoCodeModel.GenerateEndpoint(settings)), settings.AuthToken);
        }

        /// <summary>
        /// Shares EventSpotIndividualModel with CancelEventAsync and PublishEventAsync, so GET and
        /// PATCH go to the same endpoint.
        /// </summary>
        public async Task<Event> GetEventAsync(string eventId)
        {
            var eventSpotModel = new EventSpotIndividualModel() { EventId = eventId };

            validationService.Validate(eventSpotModel);

            return await webServiceRequest.GetDeserializedAsync<Event>(new Uri(eventSpotModel.GenerateEndpoint(settings)), settings.AuthToken);
        }

        /// <summary>
        /// Fetches one fee by event id and fee id through the shared fee info model.
        /// </summary>
        public async Task<EventFee> GetEventFeeAsync(string eventId, string feeId)
        {
            var getEventFeeModel = new EventSpotFeeInfoModel() { EventId = eventId, FeeId = feeId };

            validationService.Validate(getEventFeeModel);

            return await webServiceRequest.GetDeserializedAsync<EventFee>(new Uri(getEventFeeModel.GenerateEndpoint(settings)), settings.AuthToken);
        }

        /// <summary>
        /// Returns the fee list as a plain IEnumerable with no paging wrapper, unlike the
        /// registrant and event lists.
        /// </summary>
        public async Task<IEnumerable<EventFee>> GetEventFeesAsync(string eventId)
        {
            var getEventFeesModel = new EventSpotFeesModel() { EventId = eventId };

            validationService.Validate(getEventFeesModel);

            return await webServiceRequest.GetDeserializedAsync<IEnumerable<EventFee>>(new Uri(getEventFeesModel.GenerateEndpoint(settings)), settings.AuthToken);
        }

        /// <summary>
        /// Reads one registrant. Both ids are checked by the model's validation before the URI is
        /// built.
        /// </summary>
        public async Task<EventRegistrant> GetEventRegistrantAsync(string eventId, string registrantId)
        {
            var getEventRegistrantModel = new EventSpotRegistrantInfoModel() { EventId = eventId, RegistrantId = registrantId };

            validationService.Validate(getEventRegistrantModel);

            return await webServiceRequest.GetDeserializedAsync<EventRegistrant>(new Uri(getEventRegistrantModel.GenerateEndpoint(settings)), settings.AuthToken);
        }

        /// <summary>
        /// The limit, which defaults to 50, travels on the model that validates it and generates
        /// the endpoint. The result is wrapped in PaginatedResult rather than a bare list.
        /// </summary>
        public async Task<PaginatedResult<EventRegistrant>> GetEventRegistrantsAsync(string eventId, int limit = 50)
        {
            var getEventRegistrantsModel = new GetEventRegistrantsModel() { EventId = eventId, Limit = limit };

            validationService.Validate(getEventRegistrantsModel);

            return await webServiceRequest.GetDeserializedAsync<PaginatedResult<EventRegistrant>>(new Uri(getEventRegistrantsModel.GenerateEndpoint(settings)), settings.AuthToken);
        }

        /// <summary>
        /// The only method with no event id. Its model carries just the limit, for example 50 when
        /// the caller passes nothing.
        /// </summary>
        public async Task<PaginatedResult<EventResponse>> GetEventsAsync(int limit = 50)
        {
            var getEventsModel = new GetEventsModel() { Limit = limit };

            validationService.Validate(getEventsModel);

            // The items are deserialized as EventResponse, not Event, so this list has a different
            // shape from GetEventAsync.
            return await webServiceRequest.GetDeserializedAsync<PaginatedResult<EventResponse>>(new Uri(getEventsModel.GenerateEndpoint(settings)), settings.AuthToken);
        }

        /// <summary>
        /// Uses the same info model as DeleteItemAsync and UpdateItemAsync, which differs only by
        /// its payload field.
        /// </summary>
        public async Task<Item> GetItemAsync(string eventId, string itemId)
        {
            var getItemModel = new EventSpotItemInfoModel() { EventId = eventId, ItemId = itemId };

            validationService.Validate(getItemModel);

            return await webServiceRequest.GetDeserializedAsync<Item>(new Uri(getItemModel.GenerateEndpoint(settings)), settings.AuthToken);
        }

        /// <summary>
        /// Reads one attribute, addressed by event, item and attribute id.
        /// </summary>
        public async Task<ItemAttribute> GetItemAttributeAsync(string eventId, string itemId, string attributeId)
        {
            var getItemAttributeModel = new EventSpotItemAttributeInfoModel() { EventId = eventId, ItemId = itemId, AttributeId = attributeId };

            validationService.Validate(getItemAttributeModel);

            return await webServiceRequest.GetDeserializedAsync<ItemAttribute>(new Uri(getItemAttributeModel.GenerateEndpoint(settings)), settings.AuthToken);
        }

        /// <summary>
        /// Lists every item of an event as an IEnumerable with no paging.
        /// </summary>
        public async Task<IEnumerable<Item>> GetItemsAsync(string eventId)
        {
            var getItemsModel = new EventSpotItemsModel() { EventId = eventId };

            validationService.Validate(getItemsModel);

            return await webServiceRequest.GetDeserializedAsync<IEnumerable<Item>>(new Uri(getItemsModel.GenerateEndpoint(settings)), settings.AuthToken);
        }

        /// <summary>
        /// Lists the attributes of one item. Both ids are required by the model.
        /// </summary>
        public async Task<IEnumerable<ItemAttribute>> GetItemAttributesAsync(string eventId, string itemId)
        {
            var getItemAttributesModel = new EventSpotItemAttributesModel() { EventId = eventId, ItemId = itemId };

            validationService.Validate(getItemAttributesModel);

            return await webServiceRequest.GetDeserializedAsync<IEnumerable<ItemAttribute>>(new Uri(getItemAttributesModel.GenerateEndpoint(settings)), settings.AuthToken);
        }

        /// <summary>
        /// Returns a single promo code as PromoCodeResponse, the same type the create and update
        /// calls return.
        /// </summary>
        public async Task<PromoCodeResponse> GetPromoCodeAsync(string eventId, string promoCodeId)
        {
            var getPromoCodeModel = new EventSpotPromoCodeInfoModel() { EventId = eventId, PromoCodeId = promoCodeId };

            validationService.Validate(getPromoCodeModel);

            return await webServiceRequest.GetDeserializedAsync<PromoCodeResponse>(new Uri(getPromoCodeModel.GenerateEndpoint(settings)), settings.AuthToken);
        }

        /// <summary>
        /// Lists an event's promo codes with no paging wrapper.
        /// </summary>
        public async Task<IEnumerable<PromoCodeResponse>> GetPromoCodesAsync(string eventId)
        {
            var getPromoCodesModel = new EventSpotPromoCodesModel() { EventId = eventId };

            validationService.Validate(getPromoCodesModel);

            return await webServiceRequest.GetDeserializedAsync<IEnumerable<PromoCodeResponse>>(new Uri(getPromoCodesModel.GenerateEndpoint(settings)), settings.AuthToken);
        }

        /// <summary>
        /// The same PATCH as CancelEventAsync, but with false passed to PublishCancelModel.
        /// </summary>
        public async Task<Event> PublishEventAsync(string eventId)
        {
            var statusPatch = new PublishCancelModel[] { new PublishCancelModel(false) };
            var publishEventModel = new EventSpotIndividualModel() { EventId = eventId };

            validationService.Validate(publishEventModel);

            return await webServiceRequest.PatchDeserializedAsync<IEnumerable<PublishCancelModel>, Event>(new Uri(publishEventModel.GenerateEndpoint(settings)), settings.AuthToken, statusPatch);
        }

        /// <summary>
        /// PUTs the full event to the endpoint for the given id. The id in the model decides the
        /// URI, separately from any id inside the event object.
        /// </summary>
        public async Task<Event> UpdateEventAsync(string eventId, Event eventSpotEvent)
        {
            var updateEventModel = new UpdateEventModel() { EventId = eventId, Event = eventSpotEvent };

            validationService.Validate(updateEventModel);

            return await webServiceRequest.PutDeserializedAsync<Event, Event>(new Uri(updateEventModel.GenerateEndpoint(settings)), settings.AuthToken, eventSpotEvent);
        }

        /// <summary>
        /// Replaces a fee by id. The fee, the event id and the fee id are validated together
        /// through UpdateEventFeeModel.
        /// </summary>
        public async Task<EventFee> UpdateEventFeeAsync(string eventId, string feeId, EventFee eventFee)
        {
            var updateEventFeeModel = new UpdateEventFeeModel() { EventId = eventId, FeeId = feeId, EventFee = eventFee };

            validationService.Validate(updateEventFeeModel);

            return await webServiceRequest.PutDeserializedAsync<EventFee, EventFee>(new Uri(updateEventFeeModel.GenerateEndpoint(settings)), settings.AuthToken, eventFee);
        }

        /// <summary>
        /// Replaces an item under an event with a PUT and returns the deserialized result.
        /// </summary>
        public async Task<Item> UpdateItemAsync(string eventId, string itemId, Item item)
        {
            var updateItemModel = new UpdateItemModel() { EventId = eventId, ItemId = itemId, Item = item };

            validationService.Validate(updateItemModel);

            return await webServiceRequest.PutDeserializedAsync<Item, Item>(new Uri(updateItemModel.GenerateEndpoint(settings)), settings.AuthToken, item);
        }

        /// <summary>
        /// Replaces one attribute. All three ids and the payload go through the model's validation.
        /// </summary>
        public async Task<ItemAttribute> UpdateItemAttributeAsync(string eventId, string itemId, string attributeId, ItemAttribute itemAttribute)
        {
            var updateItemAttributeModel = new UpdateItemAttributeModel() { EventId = eventId, ItemId = itemId, AttributeId = attributeId, ItemAttribute = itemAttribute };

            validationService.Validate(updateItemAttributeModel);

            return await webServiceRequest.PutDeserializedAsync<ItemAttribute, ItemAttribute>(new Uri(updateItemAttributeModel.GenerateEndpoint(settings)), settings.AuthToken, itemAttribute);
        }

        /// <summary>
        /// The generic mirror of CreatePromoCodeAsync. It adds the promo code id to the model, so
        /// the PUT targets the existing code.
        /// </summary>
        public async Task<PromoCodeResponse> UpdatePromoCodeAsync<T>(string eventId, string promoCodeId, T promoCode)
            where T : PromoCode
        {
            var updatePromoCodeModel = new UpdatePromoCodeModel<T>() { EventId = eventId, PromoCodeId = promoCodeId, PromoCode = promoCode };

            // As in CreatePromoCodeAsync, this goes through the injected validationService.
            validationService.Validate(updatePromoCodeModel);

            // As in the create call, T is the body type and the response is always read as
            // PromoCodeResponse.
            return await webServiceRequest.PutDeserializedAsync<T, PromoCodeResponse>(new Uri(updatePromoCodeModel.GenerateEndpoint(settings)), settings.AuthToken, promoCode);
        }
    }
}
