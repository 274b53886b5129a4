// Stand-in for the Telefi business server: authentication, password and security question, messages, user's data.
namespace ServeurTelefi
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Pribenia.Telefi.Bo;
    using Pribenia.Telefi.Bo.AideALaVente;
    using Pribenia.Telefi.Bo.Application;
    using Pribenia.Telefi.Bo.Habilitation;
    using Pribenia.Telefi.Bo.PolPresta;
    using Pribenia.Telefi.Bo.PolPrix;
    using Pribenia.Telefi.Bo.ReseauCommercial;

    public partial class ServiceTelefi
    {
        #region Authentification

        /// <summary>
        /// Checks the credentials (wrong password or unknown user: the FaultMetier of the error referential)
        /// and returns the accounts they open, stamped with this connection.
        /// </summary>
        public List<Utilisateur> AuthenticateUserWithClientApplicationInformations(Credentials credentials, ClientApplicationInformations clientApplicationInformations)
        {
            var utilisateurs = Identifier(credentials);
            lock (_entrepot.Verrou)
            {
                foreach (var utilisateur in utilisateurs)
                {
                    utilisateur.DateDerniereConnexion = DateTime.Now;
                }
            }
            return utilisateurs;
        }

        public string GetQuestion(string login)
        {
            return UtilisateurParLogin(login).Question;
        }

        /// <summary>
        /// A right answer to the security question resets the password to the login (the client then asks
        /// for a new one, giving the login as the old password) and marks it to be changed.
        /// </summary>
        public Utilisateur ResetPassword(string login, string reponse)
        {
            var utilisateur = UtilisateurParLogin(login);
            lock (_entrepot.Verrou)
            {
                if (string.IsNullOrEmpty(utilisateur.Reponse)
                    || !string.Equals(utilisateur.Reponse.Trim(), (reponse ?? string.Empty).Trim(), StringComparison.OrdinalIgnoreCase))
                {
                    throw ErreurMetier(CodeReponseErronee);
                }
                utilisateur.MotDePasse = utilisateur.Login;
                utilisateur.IsMotdePasseAChanger = true;
                utilisateur.NbTentativeEnEchec = 0;
                return utilisateur;
            }
        }

        public Utilisateur ChangePassword(string login, string oldPassword, string newPassword)
        {
            var utilisateur = UtilisateurParLogin(login);
            lock (_entrepot.Verrou)
            {
                VerifierMotDePasse(utilisateur, oldPassword);
                if (string.IsNullOrEmpty(newPassword) || newPassword.Length < _entrepot.LongueurMinMotDePasse)
                {
                    throw ErreurMetier(CodeNombreMiniCaracteres);
                }
                utilisateur.MotDePasse = newPassword;
                utilisateur.DateMotDePasse = DateTime.Now;
                utilisateur.IsMotdePasseAChanger = false;
                utilisateur.IsMotdePasseAChangerProche = false;
                return utilisateur;
            }
        }

        public Utilisateur ChangePasswordQuestionAndAnswer(UserNameCredentials credentials, string newPasswordQuestion, string newPasswordAnswer)
        {
            var utilisateur = Appelant(credentials);
            lock (_entrepot.Verrou)
            {
                utilisateur.Question = newPasswordQuestion;
                utilisateur.Reponse = newPasswordAnswer;
                return utilisateur;
            }
        }

        #endregion

        #region Messages, documents, concessions

        public List<MessageFront> FindAllMessage(Credentials credentials)
        {
            Appelant(credentials);
            return _entrepot.Liste<MessageFront>(nameof(FindAllMessage));
        }

        public List<DocumentPribenia> GetDocumentsPribeniaTelechargeable(Credentials credentials)
        {
            Appelant(credentials);
            return _entrepot.Liste<DocumentPribenia>(nameof(GetDocumentsPribeniaTelechargeable));
        }

        /// <summary>The dealership of that code; none (null) for an unknown code, as the home's "pour le compte de" reads it.</summary>
        public Concession GetConcession(string CodeConcession)
        {
            lock (_entrepot.Verrou)
            {
                return _entrepot.Concessions.FirstOrDefault(c => string.Equals(c.CodeConcession, CodeConcession, StringComparison.OrdinalIgnoreCase));
            }
        }

        public List<VendeurEKIP> GetListVendeursEKIPByCodeConcession(string codeConcession)
        {
            return _entrepot.Liste<VendeurEKIP>(nameof(GetListVendeursEKIPByCodeConcession), (codeConcession ?? string.Empty).ToUpperInvariant());
        }

        #endregion

        #region Politiques de prix et de prestation (liste "PolitiquesPrix"/"PolitiquesPrestation" : nationales ; même liste avec cle = code de la concession : propres à la concession)

        public List<PolitiquePrix> FindPolitiquePrixStandardPromoNationale(Credentials credentials)
        {
            Appelant(credentials);
            return _entrepot.Liste<PolitiquePrix>("PolitiquesPrix");
        }

        public List<PolitiquePrix> FindPolitiquePrixConcession(Credentials credentials, string codeMarche, string codeTiers)
        {
            Appelant(credentials);
            return _entrepot.Liste<PolitiquePrix>("PolitiquesPrix", (codeTiers ?? string.Empty).ToUpperInvariant())
                            .Concat(_entrepot.Liste<PolitiquePrix>("PolitiquesPrix"))
                            .Where(p => codeMarche == null || p.Marche == null || p.Marche.CodeMarche == codeMarche)
                            .ToList();
        }

        public List<PolitiquePrix> FindPolitiquePrixPromoLocaleConventionCommerciale(Credentials credentials, string codeMarche, string codeTiers)
        {
            Appelant(credentials);
            return _entrepot.Liste<PolitiquePrix>("PolitiquesPrix", (codeTiers ?? string.Empty).ToUpperInvariant())
                            .Where(p => codeMarche == null || p.Marche == null || p.Marche.CodeMarche == codeMarche)
                            .ToList();
        }

        public List<PolitiquePrestation> FindPolitiquePrestationStandardPromoNationale(Credentials credentials)
        {
            Appelant(credentials);
            return _entrepot.Liste<PolitiquePrestation>("PolitiquesPrestation");
        }

        public List<PolitiquePrestation> FindPolitiquePrestationConcession(Credentials credentials, string codeMarche, string codeTiers)
        {
            Appelant(credentials);
            return _entrepot.Liste<PolitiquePrestation>("PolitiquesPrestation", (codeTiers ?? string.Empty).ToUpperInvariant())
                            .Concat(_entrepot.Liste<PolitiquePrestation>("PolitiquesPrestation"))
                            .Where(p => codeMarche == null || p.Marche == null || p.Marche.CodeMarche == codeMarche)
                            .ToList();
        }

        public List<PolitiquePrestation> FindPolitiquePrestationPromoLocaleConventionCommerciale(Credentials credentials, string codeMarche, string codeTiers)
        {
            Appelant(credentials);
            return _entrepot.Liste<PolitiquePrestation>("PolitiquesPrestation", (codeTiers ?? string.Empty).ToUpperInvariant())
                            .Where(p => codeMarche == null || p.Marche == null || p.Marche.CodeMarche == codeMarche)
                            .ToList();
        }

        #endregion
    }
}
