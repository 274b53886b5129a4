using System.Collections.Generic;
using Pribenia.Telefi.Bo.AideALaVente;
using Pribenia.Telefi.Bo.Habilitation;

namespace Pribenia.Telefi.Client.Interfaces.Modules.Core.Services
{
    /// <summary>
    /// Authentification de l'utilisateur auprès du service métier, en mode interne ou externe.
    /// </summary>
    public interface IAuthentificationService
    {
        bool EstEnAuthentificationExterne { get; }

        /// <summary>
        /// Authentifie avec les informations du compte windows.
        /// </summary>
        IAuthentificationResult Authentifier();

        /// <summary>
        /// Un mot de passe vide demande la question secrète au lieu d'authentifier.
        /// </summary>
        IAuthentificationResult Authentifier(string login, string password);

        IAuthentificationResult Authentifier(string login, string password, string loginT3);

        IAuthentificationResult ChangeMotDePasse(string login, string ancienMotDepasse, string nouveauMotDepasse);

        IAuthentificationResult ChangeMotDePasseQuestionResponse(string login, string ancienMotDePasse, string nouveauMotDePasse,
                                                                 string nouvelleQuestion, string nouvelleReponse);

        IAuthentificationResult ChangeQuestionResponse(Utilisateur utilisateur, string nouvelleQuestion, string nouvelleReponse);

        IList<MessageFront> GetMessagesAvantLogin();

        IAuthentificationResult GetQuestion(string login, out string question);

        void PasseEnAuthentificationExterne();

        void PasseEnAuthentificationInterne();

        bool PeutAuthentifierAutomatiquement();

        IAuthentificationResult ResetMotDePasse(string login, string reponse);
    }
}
