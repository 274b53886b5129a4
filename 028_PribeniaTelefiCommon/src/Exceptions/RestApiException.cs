using System;
using System.Net;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Common.Exceptions
{
    /// <summary>
    /// Exception pour les API WEBREST
    /// </summary>
    [DataContract]
    public class RestApiException : Exception
    {
        /// <summary>
        /// Code réponse du service
        /// </summary>
        public HttpStatusCode ServiceReponsecode;

        /// <summary>
        /// Initializes a new instance of the <see cref="RestApiException"/> class.
        /// </summary>
        /// <param name="message">Message d'erreur.</param>
        /// <param name="innerException">Exception provenant de la couche inférieure.</param>
        public RestApiException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RestApiException"/> class
        /// </summary>
        /// <param name="message"></param>
        public RestApiException(string message)
         : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RestApiException"/> class
        /// </summary>
        /// <param name="message"></param>
        /// <param name="code"></param>
        public RestApiException(string message, HttpStatusCode code)
            : base(message)
        {
            // Only this constructor sets the status. With the other two, ServiceReponsecode stays
            // default(HttpStatusCode), which is 0 and matches no named status, so readers must
            // treat 0 as unknown. The field is public and can still be written later.
            ServiceReponsecode = code;
        }
    }
}
