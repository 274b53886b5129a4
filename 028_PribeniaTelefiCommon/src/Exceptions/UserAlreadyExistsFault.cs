namespace Pribenia.Telefi.Common.Exceptions
{
    using System.Runtime.Serialization;
    using Pribenia.Tortetec.Technique.Exceptions;

    /// <summary>
    /// Exception lorsqu'un utilisateur existe déjà
    /// </summary>
    [DataContract]
    public class UserAlreadyExistsFault : FaultBase
    {
        #region CONSTANTES

        /// <summary>Action</summary>
        public const string Action = "http://www.financement.example/FaultUserAlreadyExists";

        #endregion CONSTANTES

        #region Implementation of FaultBase

        /// <summary>
        /// Action de la faute.
        /// </summary>
        public override string action
        {
            // Callers recognise this fault by this action URI, which differs from
            // FaultTechnique.Action and must stay unique and stable. As a const, its value is
            // copied into every referencing assembly at compile time, so changing it requires
            // rebuilding them.
            get { return Action; }
        }

        #endregion Implementation of FaultBase

        #region CONSTRUCTEURS

        /// <summary>Initializes a new instance of the <see cref="UserAlreadyExistsFault"/> class.</summary>
        /// <param name="message">Message</param>
        public UserAlreadyExistsFault(string message) : base(message)
        {
        }

        /// <summary>Initializes a new instance of the <see cref="UserAlreadyExistsFault"/> class.</summary>
        /// <param name="msg">The message.</param>
        /// <param name="code">The code.</param>
        public UserAlreadyExistsFault(string msg, string code) : base(msg, code)
        {
        }

        /// <summary>Initializes a new instance of the <see cref="UserAlreadyExistsFault"/> class.</summary>
        /// <param name="msg">The message.</param>
        /// <param name="code">The code.</param>
        /// <param name="inner">The inner.</param>
        public UserAlreadyExistsFault(string msg, string code, string inner) : base(msg, code, inner)
        {
        }
        #endregion CONSTRUCTEURS
    }
}
