namespace Pribenia.Telefi.Common.Exceptions.Dematerialisation
{
    using System;

    /// <summary>
    /// Exception particulière pour l'Espace Client
    /// </summary>
    public class ExceptionEspaceClient : Exception
    {
        /// <summary>Initializes a new instance of the <see cref="ExceptionEspaceClient" /> class.</summary>
        /// <param name="message">Message.</param>
        /// <param name="innerException">The inner exception.</param>
        public ExceptionEspaceClient(string message, Exception innerException) : base(message, innerException) { }
    }
}
