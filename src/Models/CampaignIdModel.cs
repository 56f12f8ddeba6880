/*
 * Carries only a campaign id and checks it with CampaignIdModelValidator; derived models add
 * Settings and their own addresses.
 */
using System.Collections.Generic;

namespace LannoMex.Models
{
    internal class CampaignIdModel : LannoMex.Validation.IValidatable
    {
        public string CampaignId { get; set; }

        public IEnumerable<Exceptions.ValidationError> Validate()
        {
            return LannoMex.Validation.Validator.Validate<CampaignIdModel, Validation.CampaignIdModelValidator>(this);
        }
    }
}
