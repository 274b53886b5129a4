namespace Pribenia.Telefi.Common.Exceptions
{
    using System.Runtime.Serialization;
    using Pribenia.Tortetec.Technique.Exceptions;

    /// <summary>
    ///     Faute métier retournée par le service
    /// </summary>
    [DataContract]
    public class FaultMetier : FaultBase
    {
        #region CONSTANTES

        /// <summary>
        /// Action FaultMetier
        /// </summary>
        public const string Action = "http://www.lender.example/faultMetier";

        #endregion CONSTANTES

        #region Implementation of FaultBase

        /// <summary>
        /// Action de la faute.
        /// </summary>
        public override string action { get { return Action; } }

        #endregion Implementation of FaultBase

        /// <summary>
        /// Indique si la faute n'est qu'un avertissement.
        /// </summary>
        [DataMember]
        public bool EstWarning { get; protected set; }

        #region CONSTRUCTEURS

        /// <summary>
        /// Initializes a new instance of the <see cref="FaultMetier" /> class.
        /// </summary>
        /// <param name="msg">Message de la faute.</param>
        /// <param name="code">code de la faute.</param>
        /// <param name="inner">Exception interne.</param>
        /// <param name="estWarning">Avertissement ?</param>
        public FaultMetier(string msg, string code, string inner, bool estWarning) : base (msg, code, inner)
        {
            EstWarning = estWarning;
        }
        #endregion CONSTRUCTEURS
    }
}
