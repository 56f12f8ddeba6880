/*
 * The model passes only with a non-empty ItemId; null, empty and whitespace ids fail alike.
 */
using FluentValidation;
using LannoMex.EventSpotEvents.Models;

namespace LannoMex.EventSpotEvents.Validation
{
    internal class EventSpotItemInfoModelValidator : AbstractValidator<EventSpotItemInfoModel>
    {
        public EventSpotItemInfoModelValidator()
        {
            RuleFor(m => m.ItemId)
                .NotEmpty()
                .WithMessage("ItemId is required");
        }
    }
}
