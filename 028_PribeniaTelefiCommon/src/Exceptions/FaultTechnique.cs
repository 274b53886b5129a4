namespace Pribenia.Telefi.Common.Exceptions
{
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using Pribenia.Tortetec.Technique.Exceptions;

    /// <summary>
    ///     Faute technique retournée par Pepper
    /// </summary>
    [DataContract]
    public class FaultTechnique : FaultBase
    {
        #region CONSTANTES

        /// <summary>
        /// Action FaultTechnique
        /// </summary>
        public const string Action = "http://www.financement.example/faultTechnique";

        #endregion CONSTANTES

        #region Implementation of FaultBase

        /// <summary>
        /// Action de la faute.
        /// </summary>
        public override string action { get { return Action; } }

        #endregion Implementation of FaultBase

        #region CONSTRUCTEURS

        /// <summary>
        /// Initializes a new instance of the <see cref="FaultTechnique" /> class.
        /// </summary>
        /// <param name="message">Message de la faute</param>
        public FaultTechnique(string message) : base (message) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="FaultTechnique" /> class.
        /// </summary>
        /// <param name="msg">Message de la faute.</param>
        /// <param name="code">code d'erreur</param>
        public FaultTechnique(string msg, string code) : base (msg, code) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="FaultTechnique" /> class.
        /// </summary>
        /// <param name="msg">Message de la faute.</param>
        /// <param name="code">code de la faute.</param>
        /// <param name="inner">Exception interne.</param>
        public FaultTechnique(string msg, string code, string inner) : base (msg, code, inner) { }
        #endregion CONSTRUCTEURS
    }
}
