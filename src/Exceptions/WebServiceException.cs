using System;
using System.Collections.Generic;
using System.Net;
using LannoMex.Models;

namespace LannoMex.Exceptions
{
    /// <summary>
    /// Thrown when the server answers with a status that is not a success; holds the errors of its
    /// body.
    /// </summary>
    public class WebServiceException : Exception
    {
        public HttpStatusCode StatusCode { get; }

        public IEnumerable<EndpointError> Errors { get; }

        public WebServiceException(HttpStatusCode statusCode, IEnumerable<EndpointError> errors)
            : base(string.Format("{0} ({1}): {2}", (int)statusCode, statusCode, string.Join(", ", errors)))
        {
            StatusCode = statusCode;
            Errors = errors;
        }
    }
}
