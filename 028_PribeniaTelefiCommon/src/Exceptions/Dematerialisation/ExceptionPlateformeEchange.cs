namespace Pribenia.Telefi.Common.Exceptions.Dematerialisation
{
    using System;

    /// <summary>
    /// Exception particulière pour la Plateforme d'Echange
    /// </summary>
    public class ExceptionPlateformeEchange : Exception
    {
        /// <summary>Initializes a new instance of the <see cref="ExceptionPlateformeEchange" /> class.</summary>
        /// <param name="message">Message.</param>
        /// <param name="innerException">The inner exception.</param>
        public ExceptionPlateformeEchange(string message, Exception innerException) : base(message, innerException) { }
    }
}
