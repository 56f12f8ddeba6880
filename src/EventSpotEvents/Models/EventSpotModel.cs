using FluentValidation.Results;
using LannoMex.Exceptions;
using LannoMex.Helpers;
using LannoMex.Models;
using System.Collections.Generic;

namespace LannoMex.EventSpotEvents.Models
{
    public class EventSpotModel
    {
        /// <summary>
        /// Settings are passed per call here, unlike the id models, which hold them as a property.
        /// </summary>
        public virtual string GenerateEndpoint(ICyteTraSettings settings)
        {
            return string.Format("{0}{1}?api_key={2}", settings.BaseUrl, EnumStrings.ServiceEndpointStrings[ServiceEndpoint.EventSpotEvents], settings.ApiKey);
        }
    }

    /// <summary>
    /// Adds an event id to the path; subclasses append further segments after it.
    /// </summary>
    public class EventSpotIndividualModel : EventSpotModel, LannoMex.Validation.IValidatable
    {
        public string EventId { get; set; }

        public virtual IEnumerable<Exceptions.ValidationError> Validate()
        {
            return LannoMex.Validation.Validator.Validate<EventSpotIndividualModel, EventSpotEvents.Validation.EventSpotIndividualModelValidator>(this);
        }

        public override string GenerateEndpoint(ICyteTraSettings settings)
        {
            return string.Format("{0}{1}/{2}?api_key={3}", settings.BaseUrl, EnumStrings.ServiceEndpointStrings[ServiceEndpoint.EventSpotEvents], EventId, settings.ApiKey);
        }
    }

    public class EventSpotFeesModel : EventSpotIndividualModel
    {
        public override string GenerateEndpoint(ICyteTraSettings settings)
        {
            return string.Format("{0}{1}/{2}/fees?api_key={3}", settings.BaseUrl, EnumStrings.ServiceEndpointStrings[ServiceEndpoint.EventSpotEvents], EventId, settings.ApiKey);
        }
    }

    /// <summary>
    /// Checks the event id and the fee together, so a call fails if either is invalid.
    /// </summary>
    internal class CreateEventFeeModel : EventSpotFeesModel
    {
        public EventFee EventFee { get; set; }

        /// <summary>
        /// Errors from both checks are collected into one list rather than stopping at the first
        /// failure.
        /// </summary>
        public override IEnumerable<ValidationError> Validate()
        {
            var errors = new List<ValidationError>();

            errors.AddRange(base.Validate());

            errors.AddRange(LannoMex.Validation.Validator.Validate<EventFee, EventSpotEvents.Validation.EventFeeValidator>(EventFee));

            return errors;
        }
    }

    /// <summary>
    /// Only the event body is validated; the address has no id, since it is for the event
    /// collection.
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
        /// The base check covers EventId and the item validator covers ItemId; the errors from both
        /// are combined.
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
            return string.Format("{0}{1}/{2}/items/{3}?api_key={4}", settings.BaseUrl, EnumStrings.ServiceEndpointStrings[ServiceEndpoint.EventSpotEvents], EventId, ItemId, settings.ApiKey);
        }
    }

    /// <summary>
    /// Inherits both id checks, so the attributes address is never built without validation of both
    /// ids.
    /// </summary>
    public class EventSpotItemAttributesModel : EventSpotItemInfoModel
    {
        public override string GenerateEndpoint(ICyteTraSettings settings)
        {
            return string.Format("{0}{1}/{2}/items/{3}/attributes?api_key={4}", settings.BaseUrl, EnumStrings.ServiceEndpointStrings[ServiceEndpoint.EventSpotEvents], EventId, ItemId, settings.ApiKey);
        }
    }
}
