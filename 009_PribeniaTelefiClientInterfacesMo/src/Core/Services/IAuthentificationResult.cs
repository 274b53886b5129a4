using System.Collections.Generic;
using Pribenia.Telefi.Bo.Habilitation;

namespace Pribenia.Telefi.Client.Interfaces.Modules.Core.Services
{
    /// <summary>
    /// Résultat d'une tentative d'authentification, de changement de mot de passe ou de question
    /// secrète.
    /// </summary>
    public interface IAuthentificationResult
    {
        bool EstAuthentifier { get; }

        bool EstAuthentifierPremiereConnection { get; }

        bool EstCompteBloquer { get; }

        /// <summary>
        /// Vrai quand le login correspond à plusieurs comptes : l'utilisateur doit en choisir un
        /// parmi <see cref="MultiUtilisateursDauT3"/>.
        /// </summary>
        bool EstDauMultiCompteT3EnCourDeLogin { get; }

        bool EstEnErreur { get; }

        bool EstEnOublieMotDePasse { get; }

        bool EstErreurCaractereMini { get; }

        bool EstErreurTechnique { get; }

        bool EstLoginCorrect { get; }

        bool EstMotDePasseChanger { get; }

        bool EstPremiereConnection { get; }

        bool EstQuestionResponseChanger { get; }

        bool EstReponseCorrect { get; }

        string LoginSaisie { get; }

        string Message { get; }

        IEnumerable<Utilisateur> MultiUtilisateursDauT3 { get; }

        bool NonAuthentifierEtCompteBloque { get; }

        bool NonAuthentifierEtConnectionImpossible { get; }

        bool NonAuthentifierEtLoginIncorrect { get; }

        bool NonAuthentifierEtMotDePasseIncorrect { get; }

        bool QuestionResponseAChanger { get; }
    }
}
