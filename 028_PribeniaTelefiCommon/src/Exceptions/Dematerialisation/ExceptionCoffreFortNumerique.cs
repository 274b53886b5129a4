namespace Pribenia.Telefi.Common.Exceptions.Dematerialisation
{
    using System;

    /// <summary>
    /// Exception particulière pour du de Coffre Fort Numérique
    /// </summary>
    public class ExceptionCoffreFortNumerique : Exception
    {
        /// <summary>Initializes a new instance of the <see cref="ExceptionCoffreFortNumerique" /> class.</summary>
        /// <param name="message">Message.</param>
        /// <param name="innerException">The inner exception.</param>
        public ExceptionCoffreFortNumerique(string message, Exception innerException) : base(message, innerException) { }
    }
}
