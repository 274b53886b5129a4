/*
 * Pairs a welcome message text with a flag saying whether it is temporary.
 */
namespace Pribenia.Telefi.Client.Module.Core.Objects
{
    public class MessageAccueil
    {
        /// <summary>
        /// Set only by the constructor, while EstTemporaire stays settable afterwards.
        /// </summary>
        private readonly string _message;

        public MessageAccueil(string message, bool estTemporaire)
        {
            _message = message;
            EstTemporaire = estTemporaire;
        }

        public bool EstTemporaire { get; set; }

        public string Message
        {
            get { return _message; }
        }
    }
}
