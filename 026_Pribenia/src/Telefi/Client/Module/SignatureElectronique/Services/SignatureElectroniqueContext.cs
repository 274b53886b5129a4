/*
 * Holds the per-session state of one electronic-signature flow on a tariff and forwards each
 * action to the business service, the token issuer or the reference repository.
 * InitSignatureElectroniqueContext has to run first: it clears the state, stores the tariff
 * identifier, loads the tariff and records whether a finished signature already exists. Most other
 * methods then read TarifIdentifiantEnCours or TarifEnCours, so calling them before Init or after
 * MiseAZeroSignatureElectroniqueContext dereferences null. The current user is read from the
 * global context on every call rather than kept here. The route checks (normal, mail, copy-paste
 * link) come from user flags, and the face-to-face and remote checks add the tariff's management
 * company and channel origin.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using Pribenia.Telefi.Client.Infrastructure.Collections;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.SignatureElectronique.Services;
using Pribenia.Telefi.Bo.Editique;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Bo.Habilitation.Authentification;
using Pribenia.Telefi.Bo.SignatureElectronique;
using Pribenia.Telefi.Bo.Tarification;
using Common.Logging;

namespace Pribenia.Telefi.Client.Module.SignatureElectronique.Services
{
    /// <summary>
    /// Contexte de la signature electronique.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Session, ComponentServiceType.PerSession)]
    public class SignatureElectroniqueContext : ISignatureElectroniqueContext
    {
        /// <summary>
        /// One logger shared by all instances, named after the declaring type.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IReferentielRepository ReferentielRepository;
        private readonly IServiceAuthenticationTokenIssuer ServiceAuthenticationTokenIssuer;
        private readonly IServiceMetierTelefi ServiceMetier;
        private readonly ITelefiGlobalContext CynonixGlobalContext;


        /// <summary>
        /// Every dependency is required: a null argument throws ArgumentNullException at
        /// construction instead of failing later on first use.
        /// </summary>
        public SignatureElectroniqueContext(
            ITelefiGlobalContext cynonixGlobalContext,
            IServiceMetierTelefi serviceMetier,
            IServiceAuthenticationTokenIssuer serviceAuthenticationTokenIssuer,
            IReferentielRepository referentielRepository
            )
            {
            CynonixGlobalContext = cynonixGlobalContext ?? throw new ArgumentNullException(nameof(cynonixGlobalContext));
            ServiceMetier = serviceMetier ?? throw new ArgumentNullException(nameof(serviceMetier));
            ServiceAuthenticationTokenIssuer = serviceAuthenticationTokenIssuer ?? throw new ArgumentNullException(nameof(serviceAuthenticationTokenIssuer));
            ReferentielRepository = referentielRepository ?? throw new ArgumentNullException(nameof(referentielRepository));
            }


        /// <summary>
        /// Null after reset; after Init it is never null, because a wrapper built over null
        /// replaces a null load result.
        /// </summary>
        public TarifBOWrapper TarifEnCours { get; protected set; }

        public TarifIdentifiant TarifIdentifiantEnCours { get; protected set; }

        /// <summary>
        /// Not stored: each read goes back to the global context, so a user change there shows up
        /// here at once.
        /// </summary>
        public Utilisateur UtilisateurEnCours
        {
            get { return CynonixGlobalContext.UtilisateurEnCours; }
        }

        public bool LiasseEstImprimee { get; set; }

        public bool AEnvoyeAuClientMailAccesSignature { get; set; }

        public bool EstSignatureElectroniqueTerminee { get; set; }

        /// <summary>
        /// Reset sets this to -1; the new-route step counter below is not touched by reset.
        /// </summary>
        public int EtapeCourante { get; set; }

        public int EtapeCouranteNouveauParcours { get; set; }


        /// <summary>
        /// True only when the loaded tariff carries a co-contractant.
        /// </summary>
        public bool AcoContractant()
        {
            if (TarifEnCours.TarifBO.CoContractant is not null)
                return true;
            else
                return false;
        }

        public bool AffaireSigneeElectroniquement()
        {
            if (ServiceMetier.SignatureElectroniqueExisteSignatureTerminee(CynonixGlobalContext.UtilisateurEnCours, TarifIdentifiantEnCours))
                return true;

            return false;
        }

        public bool SignatureEnCoursEstTerminee()
        {
            return ServiceMetier.SignatureElectroniqueEnCoursEstTerminee(CynonixGlobalContext.UtilisateurEnCours, TarifIdentifiantEnCours);
        }

        /// <summary>
        /// With no co-contractant this returns true, so a missing co-contractant never blocks
        /// eligibility; otherwise both a mobile phone and a non-empty email are needed.
        /// </summary>
        public bool CoContractantEligible()
        {
            if (TarifEnCours.TarifBO.CoContractant is not null)
            {
                return TarifEnCours.TarifBO.CoContractant.Tiers.IsTelefoneMobileFourni() &&
                       !string.IsNullOrEmpty(TarifEnCours.TarifBO.CoContractant.Tiers.AdresseEmail);
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Same test as for the co-contractant but with no null guard: the contractant is expected
        /// to be present.
        /// </summary>
        public bool ContractantEligible()
        {
            if (TarifEnCours.TarifBO.Contractant.Tiers.IsTelefoneMobileFourni() &&
                       !string.IsNullOrEmpty(TarifEnCours.TarifBO.Contractant.Tiers.AdresseEmail))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Requires a co-contractant; any failure, including its absence, is logged as a warning
        /// and then rethrown unchanged.
        /// </summary>
        public void EnregistrerPieceIdentiteCoContractant(byte[] contenu)
        {
            try
            {
                ServiceMetier.SignatureElectroniqueEnregistrerPieceIdentite(CynonixGlobalContext.UtilisateurEnCours,
                    TarifIdentifiantEnCours.Id, TarifEnCours.TarifBO.CoContractant.Tiers.CodeTiers, contenu);
            }
            catch (Exception e)
            {
                Logger.Warn(m => m("Une erreur est survenue lors de l'enregistrement de la pièce d'idendité du co-contractant"), e);
                throw;
            }
        }

        /// <summary>
        /// Non-agency users get the answers saved in their personalisation; agency users get them
        /// from the tariff's alerts, with the two names taken from their text values.
        /// </summary>
        public ReponsesSupportDurable GetPersonnalisationSupportDurable()
        {
            var reponsesSupportDurable = new ReponsesSupportDurable();

            if (!CynonixGlobalContext.UtilisateurEnCours.EstAgence())
            {
                reponsesSupportDurable.ChiffreAffaireAvecEtablissementFinancier = CynonixGlobalContext.PersonnalisationUtilisateur.ChiffreAffaireAvecEtablissementFinancier;
                reponsesSupportDurable.LiensCapitalistiquesAvecEtablissementFinancier = CynonixGlobalContext.PersonnalisationUtilisateur.LiensCapitalistiquesAvecEtablissementFinancier;
                reponsesSupportDurable.NomEtablissementFinancierAvecChiffreAffaire = CynonixGlobalContext.PersonnalisationUtilisateur.NomEtablissementFinancierAvecChiffreAffaire;
                reponsesSupportDurable.NomEtablissementFinancierAvecLienCapitalistique = CynonixGlobalContext.PersonnalisationUtilisateur.NomEtablissementFinancierAvecLienCapitalistique;
            }
            else
            {
                var tarificationAlertesManipulateur = TarifEnCours.TarifBO.TarificationAlertesManipulateur;
                reponsesSupportDurable.ChiffreAffaireAvecEtablissementFinancier = tarificationAlertesManipulateur.ChiffreAffaireEtablissementFinancierActif;
                reponsesSupportDurable.LiensCapitalistiquesAvecEtablissementFinancier = tarificationAlertesManipulateur.LienEtablissementFinancierActif;
                reponsesSupportDurable.NomEtablissementFinancierAvecChiffreAffaire = tarificationAlertesManipulateur.NomEtablissementFinancierAvecChiffreAffaire.TextValue;
                reponsesSupportDurable.NomEtablissementFinancierAvecLienCapitalistique = tarificationAlertesManipulateur.NomEtablissementFinancierAvecLienCapitalistique.TextValue;
            }

            return reponsesSupportDurable;
        }

        public ActionsPossibles ObtenirActionsPossiblesTarificationEnCours()
        {
            var userEnCours = CynonixGlobalContext.UtilisateurEnCours;

            return ServiceMetier.PorteFeuilleGetActionsPossibles(userEnCours, TarifIdentifiantEnCours);
        }

        /// <summary>
        /// Unlike the co-contractant variant, failures here are passed on without logging.
        /// </summary>
        public void EnregistrerPieceIdentiteContractant(byte[] contenu)
        {
            ServiceMetier.SignatureElectroniqueEnregistrerPieceIdentite(CynonixGlobalContext.UtilisateurEnCours,
                TarifIdentifiantEnCours.Id, TarifEnCours.TarifBO.Contractant.Tiers.CodeTiers, contenu);
        }

        public void EnregistrerSupportDurable(ReponsesSupportDurable reponsesSupportDurable)
        {
            ServiceMetier.SignatureElectroniqueEnregistreSupportDurable(CynonixGlobalContext.UtilisateurEnCours,
                TarifIdentifiantEnCours.Id, reponsesSupportDurable);
        }

        /// <summary>
        ///  Ouvre la liasse en pdf au format édité "normal"
        /// </summary>
        public void ImprimerLiassePapier()
        {
            // The service returns a path to the paper-format offer, which OuvreFichier then opens.
            OuvreFichier(s => s.SignatureElectroniqueGetOffreElectroniquePapier(UtilisateurEnCours, TarifIdentifiantEnCours.Id));
        }

        public void InvaliderSE(Utilisateur utilisateur, long idTarification)
        {
            ServiceMetier.InvaliderSE(utilisateur, idTarification);
        }

        /// <summary>
        /// Reset comes first so flags from a previous tariff cannot leak into this one; the
        /// identifier is set before loading because AffaireSigneeElectroniquement reads it. Returns
        /// the view-model path pair for the starting screen.
        /// </summary>
        public Pair<string, string> InitSignatureElectroniqueContext(TarifIdentifiant tarifIdentifiant)
        {
            MiseAZeroSignatureElectroniqueContext();
            TarifIdentifiantEnCours = tarifIdentifiant;
            var userEnCours = CynonixGlobalContext.UtilisateurEnCours;
            TarifEnCours = ServiceMetier.MontageDossierGetChargementTarifBO(userEnCours, tarifIdentifiant)
                           ?? new TarifBOWrapper(null, userEnCours);
            EstSignatureElectroniqueTerminee = AffaireSigneeElectroniquement();

            return ObtenirViewModelPathPourDemarrerSignatureElectronique();
        }

        public DateTime? MettreAJourInformationFlagVADEtDateLivraison(long idTarif, bool VAD)
        {
            Utilisateur userEnCours = CynonixGlobalContext.UtilisateurEnCours;
            return ServiceMetier.MettreAJourFlagVADEtDateLivraison(userEnCours, idTarif, VAD);
        }

        /// <summary>
        /// Does not clear EstSignatureElectroniqueTerminee or EtapeCouranteNouveauParcours; Init
        /// sets the former again right after calling this.
        /// </summary>
        public void MiseAZeroSignatureElectroniqueContext()
        {
            TarifIdentifiantEnCours = null;
            TarifEnCours = null;
            LiasseEstImprimee = false;
            AEnvoyeAuClientMailAccesSignature = false;
            EtapeCourante = -1;
        }

        /// <summary>
        /// The answer is inverted: a still-required ID document means it has not been deposited.
        /// Needs a co-contractant on the tariff.
        /// </summary>
        public bool PieceIdentiteCoEmprunteurDeposee()
        {
            if (ServiceMetier.SignatureElectroniquePieceIdentiteRequise(CynonixGlobalContext.UtilisateurEnCours,
                TarifIdentifiantEnCours.Id, TarifEnCours.TarifBO.CoContractant.Tiers.CodeTiers))
            {
                return false;
            }

            return true;
        }

        public bool PieceIdentiteEmprunteurDeposee()
        {
            if (ServiceMetier.SignatureElectroniquePieceIdentiteRequise(CynonixGlobalContext.UtilisateurEnCours,
                TarifIdentifiantEnCours.Id, TarifEnCours.TarifBO.Contractant.Tiers.CodeTiers))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Writes the answers into the shared personalisation object, then saves it through the
        /// service; GetPersonnalisationSupportDurable reads the same fields back for non-agency
        /// users.
        /// </summary>
        public void SetPersonnalisationSupportDurable(ReponsesSupportDurable reponseSupportdurable)
        {
            var userPerso = CynonixGlobalContext.PersonnalisationUtilisateur;

            userPerso.ChiffreAffaireAvecEtablissementFinancier = reponseSupportdurable.ChiffreAffaireAvecEtablissementFinancier;
            userPerso.LiensCapitalistiquesAvecEtablissementFinancier = reponseSupportdurable.LiensCapitalistiquesAvecEtablissementFinancier;
            userPerso.NomEtablissementFinancierAvecChiffreAffaire = reponseSupportdurable.NomEtablissementFinancierAvecChiffreAffaire;
            userPerso.NomEtablissementFinancierAvecLienCapitalistique = reponseSupportdurable.NomEtablissementFinancierAvecLienCapitalistique;

            ServiceMetier.AuthentificationSetPersonnalisation(CynonixGlobalContext.UtilisateurEnCours, userPerso);
        }

        /// <summary>
        /// The token is issued for the current user and tied to the current tariff identifier, with
        /// the signature usage and the Cynonix issuer.
        /// </summary>
        public string SignatureElectroniqueCreateAuthToken()
        {
            return
                ServiceAuthenticationTokenIssuer.Issue(CynonixGlobalContext.UtilisateurEnCours,
                            AuthentificationTokenEmetteur.Cynonix,
                            AuthentificationTokenUsage.SignatureElectronique,
                            TarifIdentifiantEnCours)
                       .Token;
        }

        /// <summary>
        /// Same binding as creation, but derived from the old token through ReIssue.
        /// </summary>
        public string SignatureElectroniqueRegenereAuthToken(string oldToken)
        {
            return
                ServiceAuthenticationTokenIssuer.ReIssue(CynonixGlobalContext.UtilisateurEnCours, oldToken,
                            AuthentificationTokenEmetteur.Cynonix,
                            AuthentificationTokenUsage.SignatureElectronique,
                            TarifIdentifiantEnCours)
                       .Token;
        }

        public string CreerTokenIdentifiant()
        {
            return ServiceMetier.SignatureElectroniqueGenererAuthenticationToken(CynonixGlobalContext.UtilisateurEnCours);
        }

        /// <summary>
        /// Uses the identifier carried by the loaded tariff, as a string, not
        /// TarifIdentifiantEnCours; the document type is always NormalElectronique.
        /// </summary>
        public string InitialiserSe(string token, TypeParcoursSignatureElectroniqueEnum typeParcoursSignatureElectronique)
        {
            return ServiceMetier.SignatureElectroniqueInitialiserSe(CynonixGlobalContext.UtilisateurEnCours,
                                                                    token,
                                                                    TarifEnCours.TarifIdentifiant.Id.ToString(),
                                                                     TypeLiasseEnum.NormalElectronique
                                                                     ,
                                                                    typeParcoursSignatureElectronique);
        }

        public void EnvoyerMailAccesSignatureElectronique(TypeParcoursSignatureElectroniqueEnum typeParcoursSignatureElectronique, List<string> mailDestinataires)
        {
            ServiceMetier.SignatureElectroniqueEnvoyerMailAcces(CynonixGlobalContext.UtilisateurEnCours, TarifIdentifiantEnCours.Id, typeParcoursSignatureElectronique, mailDestinataires);
        }

        public void EnvoyerMailAccesSignatureElectroniqueAuClient()
        {
            ServiceMetier?.SignatureElectroniqueEnvoyerMailAcces(CynonixGlobalContext.UtilisateurEnCours, TarifIdentifiantEnCours.Id);
        }

        /// <summary>
        /// Normal means neither mail nor copy-paste link; an agency user is always on the mail
        /// route, so never on the normal one.
        /// </summary>
        public bool IsParcoursNormal()
        {
            return !IsParcoursMail() && !IsParcoursLienCopierColler();
        }

        public bool IsParcoursMail()
        {
            return UtilisateurEnCours.EstAgence() || UtilisateurEnCours.IsActif_EnvoyerAccesSignatureElectroniqueAuClient;
        }

        public bool IsParcoursLienCopierColler()
        {
            return UtilisateurEnCours.IsActif_EnvoyerAccesSignatureElectroniqueAuCallCenter;
        }

        /// <summary>
        /// Trace: normal route gives true; mail route with management company "TEP" gives true
        /// unless the channel origin is France Lease; mail route with any other company gives
        /// false; copy-paste only gives false.
        /// </summary>
        public bool IsParcoursFaceAfacePossible()
        {
            var tarif = TarifEnCours.TarifBO;
            if (IsParcoursNormal()) return true;

            if (IsParcoursMail())
            {
                // The company code is read from the tariff without a null check, though the origin
                // lookup below uses null-conditional access.
                if (tarif.CodeSocieteGestion == "TEP")
                {
                    return !ReferentielRepository.Origines.EstFranceLease(TarifEnCours.TarifBO?.Canal?.Origine.Code);
                }
                else
                {
                    return false;
                }
               
            }

            return false;
        }

        /// <summary>
        /// Gives exactly the same answer as the face-to-face check.
        /// </summary>
        public bool IsParcoursFaceAfaceDistancePossible()
        {
            return IsParcoursFaceAfacePossible();
        }

        /// <summary>
        /// The call-center flag alone is enough; otherwise the mail route allows remote signing
        /// unless the channel origin is PeldaDex, and any other user gets false.
        /// </summary>
        public bool IsParcoursAdistancePossible()
        {
            if (UtilisateurEnCours.IsActif_EnvoyerAccesSignatureElectroniqueAuCallCenter)
            {
                return true;
            }

            if (IsParcoursMail())
            {
                return !ReferentielRepository.Origines.EstPeldaDex(TarifEnCours.TarifBO?.Canal?.Origine.Code);
            }

            return false;
        }

        /// <summary>
        /// Users flagged for the old route go to "ModeTunnel" with no step; all others start at
        /// "SEEnLigne", step "SEEnLigneEtape1".
        /// </summary>
        private Pair<string, string> ObtenirViewModelPathPourDemarrerSignatureElectronique()
        {
            if (UtilisateurEnCours.IsActif_AncienParcoursSe)
            {
                return new Pair<string, string>("ModeTunnel", null);
            }
            else
            {
                return new Pair<string, string>("SEEnLigne", "SEEnLigneEtape1");
            }
        }




        /// <summary>
        /// Two phases, each logging a warning and rethrowing: getting the file path from the
        /// service, then passing it to Process.Start.
        /// </summary>
        private void OuvreFichier(Func<IServiceMetierTelefi, string> func)
        {
            if (func == null) throw new ArgumentNullException(nameof(func));

            string fullFilePath;

            try
            {
                //le WS retourne le lien vers le fichier
                fullFilePath = func(ServiceMetier);
            }
            catch (Exception exGet)
            {
                Logger.Warn(m => m("Une erreur est survenue lors de la récupération du fichier à ouvrir."), exGet);
                throw;
            }

            try
            {
                // A null or empty path is skipped silently, with nothing opened and no error.
                if (!string.IsNullOrEmpty(fullFilePath))
                {
                    Process.Start(fullFilePath);
                }
            }
            catch (Exception exStart)
            {
                Logger.Warn(m => m("Une erreur est survenue lors de l'ouverture du fichier '{0}'.", fullFilePath ?? "<null>"), exStart);
                throw;
            }
        }
    }
}
