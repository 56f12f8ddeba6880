/*
 * Carries what is needed to download a bulk activity's export file: the settings, the activity id
 * and the file format. Validate hands the model to FileExportModelValidator, and GenerateEndpoint
 * builds the request URL from the same fields.
 */
using System.Collections.Generic;
using LannoMex.BulkActivities.Validation;
using Helpers = LannoMex.Helpers;
using LannoMex.Exceptions;
using LannoMex.Models;
using LannoMex.Validation;
namespace LannoMex.BulkActivities.Models
{
    internal class FileExportModel : IValidatable
    {
        public ICyteTraSettings Settings { get; set; }
        public string ActivityId { get; set; }
        public Helpers.BulkExportFileFormat FileExtension { get; set; }

        public IEnumerable<ValidationError> Validate()
        {
            return Validator.Validate<FileExportModel, FileExportModelValidator>(this);
        }

        /// <summary>
        /// Example: with BaseUrl B, endpoint text E, ActivityId "42", format text "csv" and key K,
        /// the result is "BE/42.csv?api_key=K". Settings must be set before this call, and
        /// ActivityId is inserted without escaping.
        /// </summary>
        public string GenerateEndpoint()
        {
            return string.Format(
                "{0}{1}/{2}.{3}?api_key={4}",
                Settings.BaseUrl,
                Helpers.EnumStrings.ServiceEndpointStrings[Helpers.ServiceEndpoint.ExportFiles],
                ActivityId,
                Helpers.EnumStrings.BulkExportFileFormatStrings[FileExtension],
                Settings.ApiKey);
        }
    }
}
