/*
 * Bundles an upload's file name, bytes, MIME type and list string for a bulk contact activity, and
 * validates itself through BulkContactActivityModelValidator via the shared Validator.
 */
namespace LannoMex.BulkActivities.Models
{
    using System.Collections.Generic;
    using Exceptions;
    using LannoMex.BulkActivities.Validation;
    using LannoMex.Validation;

    internal class BulkContactActivityModel : IValidatable
    {
        public string FileName { get; set; }
        
        public byte[] Data { get; set; }

        public string Lists { get; set; }

        public string MimeType { get; set; }
        
        public IEnumerable<ValidationError> Validate()
        {
            return Validator.Validate<BulkContactActivityModel, BulkContactActivityModelValidator>(this);
        }
    }
}
