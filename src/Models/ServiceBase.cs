/*
 * Base for API services, holding the settings, validation service and web request object that
 * derived services share. The public constructor builds default implementations, while the
 * internal one accepts supplied instances so they can be substituted.
 */
using LannoMex.Helpers;
using LannoMex.Validation;
using System.Diagnostics.CodeAnalysis;

namespace LannoMex.Models
{
    [ExcludeFromCodeCoverage]
    public abstract class ServiceBase
    {
        internal readonly ICyteTraSettings settings;
        internal readonly IValidationService validationService;
        internal readonly IWebServiceRequest webServiceRequest;

        public ServiceBase(ICyteTraSettings settings)
        {
            this.settings = settings;
            this.validationService = new ValidationService();
            this.webServiceRequest = new WebServiceRequest(new Serialization());
        }

        /// <summary>
        /// Stores the collaborators exactly as given, with no null checks.
        /// </summary>
        internal ServiceBase(
            ICyteTraSettings settings,
            IValidationService validationService,
            IWebServiceRequest webServiceRequest)
        {
            this.settings = settings;
            this.validationService = validationService;
            this.webServiceRequest = webServiceRequest;
        }
    }
}
