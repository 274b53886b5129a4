namespace Pribenia.Telefi.Client.Module.Dematerialisation.Services
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Reflection;
    using System.Text.RegularExpressions;
    using Pribenia.Telefi.Bo.Dematerialisation;
    using Pribenia.Telefi.Bo.Editique;
    using Pribenia.Telefi.Bo.Habilitation;
    using Pribenia.Telefi.Bo.Tarification;
    using Pribenia.Telefi.Bo.Tiers;
    using Pribenia.Telefi.Client.Infrastructure.Exceptions;
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Interfaces.Modules.Core.Objects;
    using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
    using Pribenia.Telefi.Client.Interfaces.Modules.Dematerialisation.Services;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
    using Pribenia.Telefi.Client.Module.Dematerialisation.Resources.LocalResource.GestionAccord;
    using global::Common.Logging;

    /// <summary>
    /// Gestion Accord Contexte
    /// </summary>
    [InversionOfControlComponentAttribute(ComponentLifeCycle.Instance, ComponentServiceType.Service)]
    public class GestionAccordContext : IGestionAccordContext
    {
        /// <summary>
        /// le service métier partagé dans le module
        /// </summary>
        private readonly IServiceMetierTelefi ServiceMetierTelefi;

        /// <summary>
        /// le contexte telefi partagé dans le module
        /// </summary>
        private readonly ITelefiGlobalContext TelefiGlobalContext;

        /// <summary>
        /// Initializes a new instance of the <see cref="GestionAccordContext"/> class.
        /// </summary>
        /// <param name="serviceMetierTelefi">Le service Telefi métier</param>
        /// <param name="telefiGlobalContext">Le contexte telefi</param>
        public GestionAccordContext(IServiceMetierTelefi serviceMetierTelefi, ITelefiGlobalContext telefiGlobalContext)
        {
            // Both dependencies are checked here, so a missing one fails at construction instead
            // of at first use.
            if (serviceMetierTelefi == null)
            {
                throw new ArgumentNullException("serviceMetierTelefi");
            }

            if (telefiGlobalContext == null)
            {
                throw new ArgumentNullException("telefiGlobalContext");
            }

            ServiceMetierTelefi = serviceMetierTelefi;
            TelefiGlobalContext = telefiGlobalContext;
        }

        #region IGestionAccordContext Members

        /// <summary>
        /// Indique si une tarification est en cours
        /// </summary>
        public bool ATarificationEnCours
        {
            get
            {
                // True once Demarrer has loaded a tarif, or once the public setter has been given
                // a non-null value.
                return TarifBOWrapperEnCours != null;
            }
        }

        /// <summary>
        /// Obtient la tarification en cours d'accord de financement
        /// </summary>
        public TarifBOWrapper TarifBOWrapperEnCours { get; set; }

        /// <summary>
        /// Obtient le tarif identifiant en cours d'accord de financement
        /// </summary>
        public TarifIdentifiant TarifIdentificantEnCours { get; private set; }

        /// <summary>
        /// Démarrer une consultation sur une tarification
        /// </summary>
        /// <param name="tarifIdentifiant">Le tarif identifiant</param>
        public void Demarrer(TarifIdentifiant tarifIdentifiant)
        {
            // On mémorise le TarifIdentifiant de cette tarification
            TarifIdentificantEnCours = tarifIdentifiant;

            // On récupère le tarif BO associé
            Utilisateur utilisateurEnCours = TelefiGlobalContext.UtilisateurEnCours;
            // The identifier is stored before this call. If loading throws,
            // TarifIdentificantEnCours already names the new tarif while TarifBOWrapperEnCours
            // keeps its previous value.
            TarifBOWrapperEnCours = ServiceMetierTelefi.MontageDossierGetChargementTarifBO(utilisateurEnCours, tarifIdentifiant);
        }

        /// <summary>
        /// Envoyer l'accord de financement à l'agence pour un multidiffusion
        /// </summary>
        /// <param name="justificatifs">Les justificatifs à joindre à l'accord de financement</param>
        /// <param name="destinataires">La liste des destinataires de l'accord de financement</param>
        /// <param name="messageErreur">Le message d'erreur</param>
        public void EnvoyerAccordFinancement(List<JustificatifAccordFinancement> justificatifs, List<DestinataireAccord> destinataires, out string[] messageErreur)
        {
            // Null means success. Callers treat a non-null array as an error to display.
            messageErreur = null;
            // A null recipient list skips validation and is passed on unchanged to the service.
            if (destinataires != null)
            {
                // Vérifier que les mails/fax de chaque destinataire contient des valeurs corrects
                foreach (DestinataireAccord currentDestinataire in destinataires)
                {
                    // Validation stops at the first bad recipient and nothing is sent. For each
                    // recipient the e-mail is checked before the fax.
                    if (currentDestinataire.EnvoyerMail && !EMailIsValid(currentDestinataire.Email))
                    {
                        messageErreur = new string[] { AccordResource.EmailSaisieKo };
                        return;
                    }

                    // Only emptiness is checked for fax numbers; any non-empty text passes.
                    if (currentDestinataire.EnvoyerFax && !FaxIsValid(currentDestinataire.NumeroFax) )
                    {
                        messageErreur = new string[] { AccordResource.FaxSaisieKo };
                        return;
                    }
                }
            }

            try
            {
                // on renseigne l'ID de tarification dans les justificatifs 
                // la sérialisation du tarif complet dans le BO plante à cause de lib tiers (algo 2009)
                if (justificatifs != null)
                {
                    foreach (JustificatifAccordFinancement current in justificatifs)
                    {
                        // Every attachment receives the Id of the identifier set by Demarrer, so
                        // Demarrer must have been called first.
                        current.IdTarification = TarifIdentificantEnCours.Id;
                    }
                }

                ServiceMetierTelefi.EditerAccordFinancementAgenceMultiDiffusion(TelefiGlobalContext.UtilisateurEnCours, TarifIdentificantEnCours, justificatifs, destinataires);
            }
            catch (BusinessException ex)
            {
                // Business errors are turned into a message for the caller. Any other exception is
                // logged as fatal and rethrown below.
                Logger.Error(ex);
                messageErreur = new string[] { ex.Message };
            }
            catch (Exception ex)
            {
                Logger.Fatal(ex);
                throw;
            }
        }

        /// <summary>
        /// Obtient le message pour la zone d'information du bas à gauche de l'écran configurable
        /// </summary>
        /// <returns>Le message</returns>
        public ZoneInformationContenu GetMessageBasGauche()
        {
            ZoneInformationContenu message = new ZoneInformationContenu();
            if (TarifBOWrapperEnCours != null)
            {
                // A missing brand or range still prints its label with an empty value, so the same
                // lines always appear.
                message.Normal("Marque: {0}", TarifBOWrapperEnCours.TarifBO.Bien.Marque != null ? TarifBOWrapperEnCours.TarifBO.Bien.Marque.Libelle : string.Empty);
                message.Normal("Gamme: {0}", TarifBOWrapperEnCours.TarifBO.Bien.Gamme != null ? TarifBOWrapperEnCours.TarifBO.Bien.Gamme.Libelle : string.Empty);

                if (TarifBOWrapperEnCours.TarifBO.Bien.Modele != null)
                {
                    if (TarifBOWrapperEnCours.TarifBO.Bien.Modele.Energie != null)
                    {
                        message.Normal("Energie: {0}", TarifBOWrapperEnCours.TarifBO.Bien.Modele.Energie.Libelle);
                    }

                    message.Normal("Modele: {0}", TarifBOWrapperEnCours.TarifBO.Bien.Modele.Libelle);
                }
                else
                {
                    // A missing model prints an empty "Modele" line and no "Energie" line.
                    message.Normal("Modele: {0}", string.Empty);
                }

                // The price is shown only when strictly positive. Zero or a negative value gives a
                // line with the different label "Montant TTC" and an empty value.
                if (TarifBOWrapperEnCours.TarifBO.Bien.PrixAchatTTC > 0.0)
                {
                    message.Normal("Prix d'achat TTC: {0}€", TarifBOWrapperEnCours.TarifBO.Bien.PrixAchatTTC);
                }
                else
                {
                    message.Normal("Montant TTC: {0}€", string.Empty);
                }
            }

            return message;
        }

        /// <summary>
        /// Obtient le message pour la zone d'information du haut à gauche de l'écran configurable
        /// </summary>
        /// <returns>Le message</returns>
        public ZoneInformationContenu GetMessageHautGauche()
        {
            ZoneInformationContenu message = new ZoneInformationContenu();
            if (TarifBOWrapperEnCours != null)
            {
                // Parties are listed in this order: contractant, co-contractant, caution. A
                // missing party adds no line, but a Tiers of another type adds an empty line.
                message.Normal("Identifiant: {0}", TarifBOWrapperEnCours.TarifBO.IdTarification);
                if (TarifBOWrapperEnCours.TarifBO.Contractant != null)
                {
                    if (TarifBOWrapperEnCours.TarifBO.Contractant.Tiers is TiersParticulier)
                    {
                        TiersParticulier tiersParticulier = (TiersParticulier)TarifBOWrapperEnCours.TarifBO.Contractant.Tiers;
                        message.Normal("{0} {1} {2}", tiersParticulier.Civilite, tiersParticulier.Nom, tiersParticulier.Prenom);
                    }
                    else if (TarifBOWrapperEnCours.TarifBO.Contractant.Tiers is TiersEntreprise)
                    {
                        TiersEntreprise tiersEntreprise = (TiersEntreprise)TarifBOWrapperEnCours.TarifBO.Contractant.Tiers;
                        message.Normal(tiersEntreprise.RaisonSociale);
                    }
                    else
                    {
                        message.Normal(string.Empty);
                    }
                }

                if (TarifBOWrapperEnCours.TarifBO.CoContractant != null)
                {
                    if (TarifBOWrapperEnCours.TarifBO.CoContractant.Tiers is TiersParticulier)
                    {
                        TiersParticulier tiersParticulier = (TiersParticulier)TarifBOWrapperEnCours.TarifBO.CoContractant.Tiers;
                        message.Normal("{0} {1} {2}", tiersParticulier.Civilite, tiersParticulier.Nom, tiersParticulier.Prenom);
                    }
                    else if (TarifBOWrapperEnCours.TarifBO.CoContractant.Tiers is TiersEntreprise)
                    {
                        TiersEntreprise tiersEntreprise = (TiersEntreprise)TarifBOWrapperEnCours.TarifBO.CoContractant.Tiers;
                        message.Normal(tiersEntreprise.RaisonSociale);
                    }
                    else
                    {
                        message.Normal(string.Empty);
                    }
                }

                if (TarifBOWrapperEnCours.TarifBO.Caution != null)
                {
                    if (TarifBOWrapperEnCours.TarifBO.Caution.Tiers is TiersParticulier)
                    {
                        TiersParticulier tiersParticulier = (TiersParticulier)TarifBOWrapperEnCours.TarifBO.Caution.Tiers;
                        message.Normal("{0} {1} {2}", tiersParticulier.Civilite, tiersParticulier.Nom, tiersParticulier.Prenom);
                    }
                    else if (TarifBOWrapperEnCours.TarifBO.Caution.Tiers is TiersEntreprise)
                    {
                        TiersEntreprise tiersEntreprise = (TiersEntreprise)TarifBOWrapperEnCours.TarifBO.Caution.Tiers;
                        message.Normal(tiersEntreprise.RaisonSociale);
                    }
                    else
                    {
                        message.Normal(string.Empty);
                    }
                }
            }

            return message;
        }

        /// <summary>
        /// Imprimer l'accord de financement
        /// </summary>
        /// <param name="justificatifs">Les justificatifs à joindre à l'accord de financement</param>
        public void ImprimerAccordFinancement(List<JustificatifAccordFinancement> justificatifs)
        {
            try
            {
                // on renseigne l'ID de tarification dans les justificatifs 
                // la sérialisation du tarif complet dans le BO plante à cause de lib tiers (algo 2009)
                if (justificatifs != null)
                {
                    foreach (JustificatifAccordFinancement current in justificatifs)
                    {
                        current.IdTarification = TarifIdentificantEnCours.Id;
                    }
                }

                // Unlike the concession and multi-diffusion methods, business errors are logged
                // and rethrown here, not returned as a message.
                this.OuvreFichier(s => s.EditerAccordFinancementAgence(TelefiGlobalContext.UtilisateurEnCours, TarifIdentificantEnCours, justificatifs));
            }
            catch (BusinessException ex)
            {
                Logger.Error(ex);
                throw;
            }
            catch (Exception ex)
            {
                Logger.Fatal(ex);
                throw;
            }
        }

        /// <summary>
        /// Imprimer l'accord de financement concession
        /// </summary>
        /// <param name="messageErreur">Le message d'erreur</param>
        /// <param name="tarifIdentifiant">L'identifiant de la tarification à imprimer</param>
        public void ImprimerAccordFinancementConcession(TarifIdentifiant tarifIdentifiant, out string[] messageErreur)
        {
            messageErreur = null;
            try
            {
                // Uses the identifier passed in, not the current tarif, so it does not depend on
                // Demarrer.
                this.OuvreFichier(s => s.EditerAccordFinancementConcession(TelefiGlobalContext.UtilisateurEnCours, tarifIdentifiant));
            }
            catch (BusinessException ex)
            {
                Logger.Error(ex);
                messageErreur = new string[] { ex.Message };
            }
            catch (Exception ex)
            {
                Logger.Fatal(ex);
                throw;
            }
        }

        /// <summary>
        /// Obtient le DossierDemat de la tarification en cours
        /// </summary>
        /// <returns>Le dossier demat</returns>
        public DossierDematTelefi ObtenirDossierDematPourTarificationEnCours()
        {
            Utilisateur utilisateurEnCours = TelefiGlobalContext.UtilisateurEnCours;
            // Uses the identifier set by Demarrer, not the one held by TarifBOWrapperEnCours.
            return ServiceMetierTelefi.DematerialisationObtenirDossier(utilisateurEnCours, TarifIdentificantEnCours, true, false, false, false, false);
        }

        /// <summary>
        /// Tente d'imprimer l'accord de financement direct sur la tarification en cours.
        /// </summary>
        /// <returns>La valeur indiquant si l'accord de financement direct a été imprimé.</returns>
        public bool TryImprimerAccordFinancementDirectSurTarificationEnCours()
        {
            if (!ATarificationEnCours)
            {
                // Throws rather than returning false, so a false result only ever means the tarif
                // has no case number.
                throw new BusinessException("GestionAccordContext", "TryImprimerAccordFinancementDirectSurTarificationEnCours", "Aucune tarification n'a été initialisée pour l'impression de l'accord de financement");
            }

            // on imprime uniquement les accords de financements directs
            if (!TarifBOWrapperEnCours.TarifIdentifiant.ANumeroAffaire)
            {
                return false;
            }

            // The direct agreement is printed with no attachments.
            this.ImprimerAccordFinancementDirect();
            return true;
        }

        #endregion

        #region Methodes Privées
        private bool EMailIsValid(string email)
        {
            string patternStrict = @"^([\w-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([\w-]+\.)+))([a-zA-Z]{2,6}|[0-9]{1,3})(\]?)$";

            // Null or empty addresses are rejected before the pattern is applied.
            if (string.IsNullOrEmpty(email))
            {
                return false;
            }
            else
            {
                if (Regex.IsMatch(email, patternStrict))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        private bool FaxIsValid(string numeroFax)
        {
            if (string.IsNullOrEmpty(numeroFax))
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Imprimer l'accord de financement direct
        /// </summary>
        private void ImprimerAccordFinancementDirect()
        {
            this.ImprimerAccordFinancement(null);
        }

        /// <summary>
        /// Ouvre le fichier renvoyé par le service.
        /// </summary>
        /// <param name="func">La fonction à invoquer pour récupérer le nom du fichier.</param>
        private void OuvreFichier(Func<IServiceMetierTelefi, string> func)
        {
            if (func == null)
            {
                throw new ArgumentNullException("func");
            }

            string fullFilePath = string.Empty;
            try
            {
                // A failure while getting the path is logged as a warning and rethrown unchanged,
                // so callers' own catch blocks still see the original exception type.
                fullFilePath = func(this.ServiceMetierTelefi);
            }
            catch (Exception ex)
            {
                Logger.Warn(m => m("Une erreur est survenue lors de la récupération du fichier à ouvrir."), ex);
                throw;
            }

            try
            {
                // A null or empty path returns silently: nothing is opened and no error is raised.
                if (!string.IsNullOrEmpty(fullFilePath))
                {
                    // Process.Start with a file path opens it in the application associated with
                    // its type. It throws if the file is missing or has no association.
                    Process.Start(fullFilePath);
                }
            }
            catch (Exception ex)
            {
                // The path is captured in the lambda and only formatted if the warning level is
                // enabled.
                Logger.Warn(m => m("Une erreur est survenue lors de l'ouverture du fichier '{0}'.", fullFilePath ?? "<null>"), ex);
                throw;
            }
        }
        #endregion

        #region Attributs Privés
        /// <summary>
        /// Le logger
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

    }
}
