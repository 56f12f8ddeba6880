/*
 * Request models for the event endpoints. EventSpotModel builds the events collection address, and
 * each subclass overrides GenerateEndpoint to add path segments for one event or its fees, items,
 * attributes, promo codes or registrants. Validation is layered: every Validate override first
 * collects base.Validate() and then adds its own validator's errors. A deep model such as
 * UpdateItemAttributeModel therefore reports event id, item id, attribute id and body errors in
 * one list. Settings are passed into GenerateEndpoint rather than stored on the model.
 */
using FluentValidation.Results;
using LannoMex.Exceptions;
using LannoMex.Helpers;
using LannoMex.Models;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace LannoMex.EventSpotEvents.Models
{
    public class EventSpotModel
    {
        /// <summary>
        /// Produces {BaseUrl}{events path}?api_key={key}; subclasses insert their segments before
        /// the query.
        /// </summary>
        public virtual string GenerateEndpoint(ICyteTraSettings settings)
        {
            return string.Format("{0}{1}?api_key={2}", settings.BaseUrl, EnumStrings.ServiceEndpointStrings[ServiceEndpoint.EventSpotEvents], settings.ApiKey);
        }
    }

    /// <summary>
    /// Targets one event by EventId, which is placed in the path unescaped.
    /// </summary>
    public class EventSpotIndividualModel : EventSpotModel, LannoMex.Validation.IValidatable
    {
        public string EventId { get; set; }

        /// <summary>
        /// Virtual so that subclasses can add checks after this one. The generic argument fixes the
        /// validator to EventSpotIndividualModel, so its rules see this object through that type
        /// even when it is called on a subclass.
        /// </summary>
        public virtual IEnumerable<Exceptions.ValidationError> Validate()
        {
            return LannoMex.Validation.Validator.Validate<EventSpotIndividualModel, EventSpotEvents.Validation.EventSpotIndividualModelValidator>(this);
        }

        public override string GenerateEndpoint(ICyteTraSettings settings)
        {
            return string.Format("{0}{1}/{2}?api_key={3}", settings.BaseUrl, EnumStrings.ServiceEndpointStrings[ServiceEndpoint.EventSpotEvents], EventId, settings.ApiKey);
        }
    }

    /// <summary>
    /// Addresses the fees collection of one event: the event address with /fees before the query.
    /// </summary>
    public class EventSpotFeesModel : EventSpotIndividualModel
    {
        public override string GenerateEndpoint(ICyteTraSettings settings)
        {
            return string.Format("{0}{1}/{2}/fees?api_key={3}", settings.BaseUrl, EnumStrings.ServiceEndpointStrings[ServiceEndpoint.EventSpotEvents], EventId, settings.ApiKey);
        }
    }

    /// <summary>
    /// Addresses the fees collection. Errors from the event id check come first, followed by those
    /// of the EventFee body.
    /// </summary>
    internal class CreateEventFeeModel : EventSpotFeesModel
    {
        public EventFee EventFee { get; set; }

        public override IEnumerable<ValidationError> Validate()
        {
            var errors = new List<ValidationError>();

            errors.AddRange(base.Validate());

            errors.AddRange(LannoMex.Validation.Validator.Validate<EventFee, EventSpotEvents.Validation.EventFeeValidator>(EventFee));

            return errors;
        }
    }

    /// <summary>
    /// Addresses the events collection and validates only the Event body with EventValidator; there
    /// is no id check.
    /// </summary>
    public class CreateEventModel : EventSpotModel, LannoMex.Validation.IValidatable
    {
        public Event Event { get; set; }

        public IEnumerable<ValidationError> Validate()
        {
            return LannoMex.Validation.Validator.Validate<Event, LannoMex.Validation.EventValidator>(Event);
        }
    }

    public class EventSpotItemInfoModel : EventSpotIndividualModel
    {
        public string ItemId { get; set; }

        /// <summary>
        /// Event id errors come first, then those of the item id validator, which receives this
        /// whole model.
        /// </summary>
        public override IEnumerable<ValidationError> Validate()
        {
            var errors = new List<ValidationError>();
            errors.AddRange(base.Validate());
            
            errors.AddRange(LannoMex.Validation.Validator.Validate<EventSpotItemInfoModel, EventSpotEvents.Validation.EventSpotItemInfoModelValidator>(this));
            return errors;
        }

        public override string GenerateEndpoint(ICyteTraSettings settings)
        {
            // Produces {events path}/{EventId}/items/{ItemId}?api_key=…, with both ids inserted
            // unescaped.
            return string.Format("{0}{1}/{2}/items/{3}?api_key={4}", settings.BaseUrl, EnumStrings.ServiceEndpointStrings[ServiceEndpoint.EventSpotEvents], EventId, ItemId, settings.ApiKey);
        }
    }

    /// <summary>
    /// Addresses the attributes collection of one item. It keeps the event and item id checks of
    /// its base and changes only the address.
    /// </summary>
    public class EventSpotItemAttributesModel : EventSpotItemInfoModel
    {
        public override string GenerateEndpoint(ICyteTraSettings settings)
        {
            return string.Format("{0}{1}/{2}/items/{3}/attributes?api_key={4}", settings.BaseUrl, EnumStrings.ServiceEndpointStrings[ServiceEndpoint.EventSpotEvents], EventId, ItemId, settings.ApiKey);
        }
    }

    /// <summary>
    /// One patch operation that sets the event's status: cancelled for true, active for false.
    /// </summary>
    internal class PublishCancelModel
    {
        /// <summary>
        /// Value is the mapped string for the chosen status, taken from the EnumStrings mapping
        /// rather than the enum member name.
        /// </summary>
        public PublishCancelModel(bool cancel)
        {
            Value = EnumStrings.GetEnumMappings<EventSpotStatus>()[cancel ? EventSpotStatus.Cancelled : EventSpotStatus.Active];
        }

        /// <summary>
        /// Op and Path are fixed. They are getter-only, so Json.NET writes them, but they cannot be
        /// changed after construction.
        /// </summary>
        [JsonProperty("op")]
        public string Op { get; } = "replace";

        [JsonProperty("path")]
        public string Path { get; } = "/status";

        [JsonProperty("value")]
        public string Value { get; }
    }

    /// <summary>
    /// Addresses one fee of one event by extending the fees address with /{FeeId}.
    /// </summary>
    public class EventSpotFeeInfoModel : EventSpotFeesModel
    {
        public string FeeId { get; set; }

        public override IEnumerable<ValidationError> Validate()
        {
            var errors = new List<ValidationError>();
            errors.AddRange(base.Validate());
            // The fee id validator runs after the event id check, and both lists are merged in
            // that order.
            errors.AddRange(LannoMex.Validation.Validator.Validate<EventSpotFeeInfoModel, EventSpotEvents.Validation.EventSpotFeeInfoModelValidator>(this));
            return errors;
        }

        public override string GenerateEndpoint(ICyteTraSettings settings)
        {
            return string.Format("{0}{1}/{2}/fees/{3}?api_key={4}", settings.BaseUrl, EnumStrings.ServiceEndpointStrings[ServiceEndpoint.EventSpotEvents], EventId, FeeId, settings.ApiKey);
        }
    }

    /// <summary>
    /// Uses the same address as EventSpotFeeInfoModel and adds the EventFee body check after the
    /// event and fee id errors.
    /// </summary>
    internal class UpdateEventFeeModel : EventSpotFeeInfoModel
    {
        public EventFee EventFee { get; set; }

        public override IEnumerable<ValidationError> Validate()
        {
            var errors = new List<ValidationError>();
            errors.AddRange(base.Validate());
            errors.AddRange(LannoMex.Validation.Validator.Validate<EventFee, EventSpotEvents.Validation.EventFeeValidator>(EventFee));
            return errors;
        }
    }

    /// <summary>
    /// Addresses the items collection of one event; validation is unchanged from
    /// EventSpotIndividualModel.
    /// </summary>
    public class EventSpotItemsModel : EventSpotIndividualModel
    {
        public override string GenerateEndpoint(ICyteTraSettings settings)
        {
            return string.Format("{0}{1}/{2}/items?api_key={3}", settings.BaseUrl, EnumStrings.ServiceEndpointStrings[ServiceEndpoint.EventSpotEvents], EventId, settings.ApiKey);
        }
    }

    /// <summary>
    /// The Item body is validated after the event id; the address is the items collection.
    /// </summary>
    internal class CreateItemModel : EventSpotItemsModel
    {
        public Item Item { get; set; }

        public override IEnumerable<ValidationError> Validate()
        {
            var errors = new List<ValidationError>();
            errors.AddRange(base.Validate());
            errors.AddRange(LannoMex.Validation.Validator.Validate<Item, EventSpotEvents.Validation.ItemValidator>(Item));
            return errors;
        }
    }

    /// <summary>
    /// Addresses one item. Errors come from the event id, then the item id, then the Item body.
    /// </summary>
    internal class UpdateItemModel : EventSpotItemInfoModel
    {
        public Item Item { get; set; }

        public override IEnumerable<ValidationError> Validate()
        {
            var errors = new List<ValidationError>();
            errors.AddRange(base.Validate());
            errors.AddRange(LannoMex.Validation.Validator.Validate<Item, EventSpotEvents.Validation.ItemValidator>(Item));
            return errors;
        }
    }

    /// <summary>
    /// Addresses one item's attributes collection. The ItemAttribute body is checked after the
    /// event and item ids.
    /// </summary>
    internal class CreateItemAttributeModel : EventSpotItemAttributesModel
    {
        public ItemAttribute ItemAttribute { get; set; }

        public override IEnumerable<ValidationError> Validate()
        {
            var errors = new List<ValidationError>();
            errors.AddRange(base.Validate());
            errors.AddRange(LannoMex.Validation.Validator.Validate<ItemAttribute, EventSpotEvents.Validation.ItemAttributeValidator>(ItemAttribute));
            return errors;
        }
    }

    /// <summary>
    /// Addresses one attribute of one item; the address carries all three ids, each unescaped.
    /// </summary>
    public class EventSpotItemAttributeInfoModel : EventSpotItemAttributesModel
    {
        public string AttributeId { get; set; }

        public override IEnumerable<ValidationError> Validate()
        {
            var errors = new List<ValidationError>();
            errors.AddRange(base.Validate());
            // Adds the attribute id validator after the event and item id checks.
            errors.AddRange(LannoMex.Validation.Validator.Validate<EventSpotItemAttributeInfoModel, EventSpotEvents.Validation.EventSpotItemAttributeInfoModelValidator>(this));
            return errors;
        }

        public override string GenerateEndpoint(ICyteTraSettings settings)
        {
            return string.Format("{0}{1}/{2}/items/{3}/attributes/{4}?api_key={5}", settings.BaseUrl, EnumStrings.ServiceEndpointStrings[ServiceEndpoint.EventSpotEvents], EventId, ItemId, AttributeId, settings.ApiKey);
        }
    }

    /// <summary>
    /// Runs four checks in order: event id, item id, attribute id, then the ItemAttribute body.
    /// </summary>
    internal class UpdateItemAttributeModel : EventSpotItemAttributeInfoModel
    {
        public ItemAttribute ItemAttribute { get; set; }

        public override IEnumerable<ValidationError> Validate()
        {
            var errors = new List<ValidationError>();
            errors.AddRange(base.Validate());
            errors.AddRange(LannoMex.Validation.Validator.Validate<ItemAttribute, EventSpotEvents.Validation.ItemAttributeValidator>(ItemAttribute));
            return errors;
        }
    }

    /// <summary>
    /// Addresses the promo codes collection of one event.
    /// </summary>
    public class EventSpotPromoCodesModel : EventSpotIndividualModel
    {
        public override string GenerateEndpoint(ICyteTraSettings settings)
        {
            return string.Format("{0}{1}/{2}/promocodes?api_key={3}", settings.BaseUrl, EnumStrings.ServiceEndpointStrings[ServiceEndpoint.EventSpotEvents], EventId, settings.ApiKey);
        }
    }

    /// <summary>
    /// Addresses one promo code of one event and adds a promo code id check after the event id
    /// check.
    /// </summary>
    public class EventSpotPromoCodeInfoModel : EventSpotPromoCodesModel
    {
        public string PromoCodeId { get; set; }

        public override IEnumerable<ValidationError> Validate()
        {
            var errors = new List<ValidationError>();
            errors.AddRange(base.Validate());
            errors.AddRange(LannoMex.Validation.Validator.Validate<EventSpotPromoCodeInfoModel, EventSpotEvents.Validation.EventSpotPromoCodeInfoModelValidator>(this));
            return errors;
        }

        public override string GenerateEndpoint(ICyteTraSettings settings)
        {
            return string.Format("{0}{1}/{2}/promocodes/{3}?api_key={4}", settings.BaseUrl, EnumStrings.ServiceEndpointStrings[ServiceEndpoint.EventSpotEvents], EventId, PromoCodeId, settings.ApiKey);
        }
    }

    /// <summary>
    /// T lets callers keep a specific promo code subtype. Validation runs PromoCodeValidator
    /// against the PromoCode base type, so the validator is chosen by the base type and not by T.
    /// </summary>
    internal class CreatePromoCodeModel<T> : EventSpotPromoCodesModel
        where T : PromoCode
    {
        public T PromoCode { get; set; }

        public override IEnumerable<ValidationError> Validate()
        {
            var errors = new List<ValidationError>();
            errors.AddRange(base.Validate());
            errors.AddRange(LannoMex.Validation.Validator.Validate<PromoCode, EventSpotEvents.Validation.PromoCodeValidator>(PromoCode));
            return errors;
        }
    }

    /// <summary>
    /// Works like the create model, but is addressed to one promo code and checks that code's id
    /// before the body.
    /// </summary>
    internal class UpdatePromoCodeModel<T> : EventSpotPromoCodeInfoModel
        where T : PromoCode
    {
        public T PromoCode { get; set; }

        public override IEnumerable<ValidationError> Validate()
        {
            var errors = new List<ValidationError>();
            errors.AddRange(base.Validate());
            errors.AddRange(LannoMex.Validation.Validator.Validate<PromoCode, EventSpotEvents.Validation.PromoCodeValidator>(PromoCode));
            return errors;
        }
    }

    /// <summary>
    /// Addresses one registrant of one event; the registrant id validator runs after the event id
    /// check.
    /// </summary>
    public class EventSpotRegistrantInfoModel : EventSpotIndividualModel
    {
        public string RegistrantId { get; set; }

        public override IEnumerable<ValidationError> Validate()
        {
            var errors = new List<ValidationError>();
            errors.AddRange(base.Validate());
            errors.AddRange(LannoMex.Validation.Validator.Validate<EventSpotRegistrantInfoModel, EventSpotEvents.Validation.EventSpotRegistrantInfoModelValidator>(this));
            return errors;
        }

        public override string GenerateEndpoint(ICyteTraSettings settings)
        {
            return string.Format("{0}{1}/{2}/registrants/{3}?api_key={4}", settings.BaseUrl, EnumStrings.ServiceEndpointStrings[ServiceEndpoint.EventSpotEvents], EventId, RegistrantId, settings.ApiKey);
        }
    }

    /// <summary>
    /// Lists the registrants of one event with an optional page size. Limit is checked by its own
    /// validator after the event id.
    /// </summary>
    public class GetEventRegistrantsModel : EventSpotIndividualModel
    {
        public int Limit { get; set; }

        public override IEnumerable<ValidationError> Validate()
        {
            var errors = new List<ValidationError>();
            errors.AddRange(base.Validate());
            errors.AddRange(LannoMex.Validation.Validator.Validate<GetEventRegistrantsModel, EventSpotEvents.Validation.GetEventRegistrantsModelValidator>(this));
            return errors;
        }

        public override string GenerateEndpoint(ICyteTraSettings settings)
        {
            var endpoint = string.Format("{0}{1}/{2}/registrants?api_key={3}", settings.BaseUrl, EnumStrings.ServiceEndpointStrings[ServiceEndpoint.EventSpotEvents], EventId, settings.ApiKey);
            // A Limit of 50 is left out of the query, and any other value is appended as written.
            // For example, Limit 100 gives &limit=100, and an unset Limit of 0 gives &limit=0.
            return Limit != 50 ? endpoint + "&limit=" + Limit : endpoint;
        }
    }

    /// <summary>
    /// Lists events at the collection address; its Validate runs GetEventsModelValidator and is not
    /// virtual.
    /// </summary>
    public class GetEventsModel : EventSpotModel, LannoMex.Validation.IValidatable
    {
        public int Limit { get; set; }

        public IEnumerable<ValidationError> Validate()
        {
            return LannoMex.Validation.Validator.Validate<GetEventsModel, EventSpotEvents.Validation.GetEventsModelValidator>(this);
        }

        /// <summary>
        /// A limit of 50 adds nothing to the address; for example, 10 adds "&amp;limit=10".
        /// </summary>
        public override string GenerateEndpoint(ICyteTraSettings settings)
        {
            // Reuses the base collection address so that the limit is added after api_key.
            var endpoint = base.GenerateEndpoint(settings);
            return Limit != 50 ? endpoint + "&limit=" + Limit : endpoint;
        }
    }

    /// <summary>
    /// Addresses one event. The Event body is checked with EventValidator after the event id, the
    /// same validator that CreateEventModel uses.
    /// </summary>
    internal class UpdateEventModel : EventSpotIndividualModel
    {
        public Event Event { get; set; }

        public override IEnumerable<ValidationError> Validate()
        {
            var errors = new List<ValidationError>();
            errors.AddRange(base.Validate());
            errors.AddRange(LannoMex.Validation.Validator.Validate<Event, LannoMex.Validation.EventValidator>(Event));
            return errors;
        }
    }
}
