/*
 * Chooses the commercial network used by a request and writes it into the request's network
 * metadata through a PropertyChangerResult. When a network is already set and neither the vehicle
 * brand nor the vehicle state has changed, the work is skipped. Otherwise the
 * StopperAffectationProduction feature flag decides the path. When the flag is active, the network
 * comes from a local computation over active networks, and the production-assignment service call
 * is only logged. When the flag is inactive, the network comes from the service response.
 * ChargementReseauTarifSauvegarde instead restores the network and its forced flag from a saved
 * tariff's conversion metadata.
 */
using System;
using System.Linq;
using Pribenia.Telefi.Client.Infrastructure.Exceptions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Bo.Application;
using Pribenia.Telefi.Bo.ReseauCommercial;
using Pribenia.Telefi.Bo.ReseauCommercial.PilotageSocieteGestion;
using Common.Logging;
using System.Reflection;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageReseau
{
    /// <summary>
    /// Implementation du pilote du réseau
    /// </summary>
    [InversionOfControlComponent(LifeCycle = ComponentLifeCycle.Singleton)]
    public class PiloteReseau
    {
        #region ATTRIBUTS
        /// <summary>
        /// One static logger is shared by every instance.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IReferentielRepository ReferentielRepository;
        private readonly IGestionnaireServiceMetier GestionnaireServiceMetier;
        #endregion

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="PiloteReseau"/>.
        /// </summary>
        /// <param name="referentielRepository">The referentiel repository.</param>
        /// <param name="gestionnaireServiceMetier">The gestionnaire service metier.</param>
        /// <exception cref="ArgumentNullException">
        /// referentielRepository
        /// or
        /// gestionnaireServiceMetier
        /// </exception>
        public PiloteReseau(IReferentielRepository referentielRepository, IGestionnaireServiceMetier gestionnaireServiceMetier)
        {
            if (referentielRepository == null)
            {
                throw new ArgumentNullException("referentielRepository");
            }

            ReferentielRepository = referentielRepository;
            // The throw expression gives the same null check as the one used for
            // referentielRepository.
            GestionnaireServiceMetier = gestionnaireServiceMetier ?? throw new ArgumentNullException("gestionnaireServiceMetier"); ;
        }

        /// <summary>
        /// Charge le réseau de la tarification sauvegardée dans la demande passée en paramètre
        /// </summary>
        /// <param name="demande">demande</param>
        /// <param name="proprietesChangees">The proprietes changees.</param>
        public void ChargementReseauTarifSauvegarde(IDemande demande, PropertyChangerResult proprietesChangees)
        {
            // The network code and forced flag both come from the saved tariff conversion
            // metadata, so a reloaded tariff keeps its original network without recomputation.
            var reseau = this.ReferentielRepository.Reseaux.Get(demande.MetaDonneesConversionTarif.ReseauCode);
            proprietesChangees.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesReseau.Reseau, demande, reseau);
            proprietesChangees.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesReseau.EstReseauForce, demande, demande.MetaDonneesConversionTarif.EstReseauForcee);
        }

        /// <summary>
        /// Determines the reseau si necessaire.
        /// </summary>
        /// <param name="demande">The demand.</param>
        /// <exception cref="System.ArgumentNullException">
        /// demande
        /// or
        /// proprietesChangees
        /// </exception>
        public void DetermineReseauSiNecessaire(IDemande demande)
        {
            // A new PropertyChangerResult is created and then dropped, so callers of this overload
            // get no record of what changed.
            this.DetermineReseauSiNecessaire(demande, new PropertyChangerResult());
        }

        /// <summary>
        /// Determines the reseau si necessaire.
        /// </summary>
        /// <param name="demande">The demand.</param>
        /// <param name="proprietesChangees">The changed properties.</param>
        /// <exception cref="System.ArgumentNullException">
        /// demande
        /// or
        /// proprietesChangees
        /// </exception>
        public void DetermineReseauSiNecessaire(IDemande demande, PropertyChangerResult proprietesChangees)
        {
            // Vérification des arguments
            if (demande == null)
            {
                throw new ArgumentNullException("demande");
            }

            if (proprietesChangees == null)
            {
                throw new ArgumentNullException("proprietesChangees");
            }

            // Si le réseau est défini et que les modifications apportées n'autorisent pas de faire un nouveau calcul ...
            if (demande.MetaDonneesReseau.AReseau && !this.DoitDeterminerReseau(proprietesChangees))
            {
                // ... il ne doit rien se passer.
                Logger.Trace(m => m("Il n'est pas nécessaire de déterminer le réseau à utiliser, il reste: '{0}-{1}'.", demande.MetaDonneesReseau.Reseau.Code, demande.MetaDonneesReseau.Reseau.Libelle));
                // Returning here leaves the network, the assignment date and the non-associated
                // flag untouched.
                return;
            }

            Logger.Trace("Il est nécessaire de déterminer de nouveau le réseau à utiliser");

            // This stays null unless one of the paths below assigns it, and a null is written back
            // at the end, which clears any previous network.
            IReseau reseau = null;

            // Détermination à l'ancienne
            if (ReferentielRepository.ParametreContainer.EstFonctionnaliteActive(FonctionnaliteActiveeParBooleen.StopperAffectationProduction))
            {
                // Any exception from the local computation is logged and swallowed, so the service
                // call below still runs.
                try
                {
                    reseau = this.DetermineReseau(demande);
                }
                catch (Exception ex)
                {
                    Logger.Error("Une erreur s'est produite lors de la détermination du reseau sur l'ancien système de calcul d'affectation de production", ex);
                    // Si une erreur se produit, reseau conserve la valeur null;
                }
            }

            try
            {
                // An empty string, not null, is sent when the request has no goods, no brand or no
                // brand code.
                var marqueCode = !string.IsNullOrEmpty(demande.Bien?.Marque?.Code) ? demande.Bien.Marque.Code : string.Empty; 
                // The vehicle condition is passed as the literal "Neuf" or "Occasion" depending on
                // EstNeuf. Only BusinessException is caught below, so any other exception from
                // this call propagates to the caller.
                var responseReseau = this.GestionnaireServiceMetier.CalculerAffectationProduction(demande.Utilisateur, demande.Apporteur?.CodeConcession, marqueCode, ReferentielRepository.EtatsVehicule.EstNeuf(demande.Bien?.EtatVehicule) ? "Neuf" : "Occasion");

                // The old management company and old network are read before this method changes
                // anything, so the log shows the values from before and after the call.
                var logApi = new AffectationApiLog
                {
                    CodeApporteur = (demande.Apporteur as global::Pribenia.Telefi.Bo.ReseauCommercial.TiersCGA)?.CodeConcession,
                    CodeMarque = marqueCode,
                    QualiteBien = ReferentielRepository.EtatsVehicule.EstNeuf(demande.Bien?.EtatVehicule) ? "Neuf" : "Occasion",
                    IdTarification = (demande.Tarif.Identifiants.AId) ? Convert.ToInt32(demande.Tarif?.Identifiants?.Id) : 0,
                    ReseauxApporteur = demande.Apporteur != null ? string.Join(";", demande.Apporteur.ListReseauValide.Select(r => r.CodeReseau).ToArray()) : string.Empty,
                    PanonceauxApporteur = demande.Apporteur != null ? string.Join(";", demande.Apporteur.ListPanonceau.Select(p => p.Marque.Libelle).ToArray()) : string.Empty,
                    AncienneSocieteGestion = demande.MetaDonneesSocieteGestion.ASocieteGestion ? demande.MetaDonneesSocieteGestion.SocieteGestion.Code : string.Empty,
                    AncienReseau = demande.MetaDonneesReseau.AReseau ? demande.MetaDonneesReseau.Reseau.Code : string.Empty,
                    LibelleMarque = demande.Bien?.Marque?.Libelle,

                    NouveauReseau = responseReseau.CodeReseau,
                    NouvelleSocieteGestion = responseReseau.CodeSocieteGestion,
                    Date = responseReseau.DateDemandeAffectationProduction
                };

                //Le réseau est forcé
                if (demande.MetaDonneesReseau.AReseau && demande.MetaDonneesReseau.EstReseauForce && ReferentielRepository.ParametreContainer.EstFonctionnaliteActive(FonctionnaliteActiveeParBooleen.StopperAffectationProduction))
                {
                    // A forced network only short-circuits when the feature flag is active. The
                    // log is saved and the date updated, and returning skips the final write, so
                    // the existing network is kept.
                    Logger.Trace(m => m("Le réseau est forcé, il ne doit pas être mise à jour, il reste: '{0}'", demande.MetaDonneesReseau.Reseau.Code));
                    GestionnaireServiceMetier.SauvegarderLogsCalculAffectationProduction(demande.Utilisateur, logApi);
                    proprietesChangees.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesReseau.DateDemandeAffectationProduction, demande, responseReseau.DateDemandeAffectationProduction);
                    return;
                }

                //mise à blanc par l'API
                if (!ReferentielRepository.ParametreContainer.EstFonctionnaliteActive(FonctionnaliteActiveeParBooleen.StopperAffectationProduction))
                {
                    // With the flag inactive, the service's network code replaces the null local
                    // result, and no call log is saved on this branch.
                    reseau = this.ReferentielRepository.Reseaux.Get(responseReseau.CodeReseau);
                    proprietesChangees.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesReseau.DateDemandeAffectationProduction, demande, responseReseau.DateDemandeAffectationProduction);
                }
                else
                    GestionnaireServiceMetier.SauvegarderLogsCalculAffectationProduction(demande.Utilisateur, logApi);

                // The assignment date is written on both branches, so on the inactive-flag branch
                // it is set a second time with the same value.
                proprietesChangees.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesReseau.DateDemandeAffectationProduction, demande, responseReseau.DateDemandeAffectationProduction);

            }
            catch (BusinessException ex)
            {
                // After a business error, reseau keeps the local result, which is null when the
                // flag is inactive or the local computation failed. It is still written at the
                // end.
                Logger.Error("Une erreur s'est produite pendant l'appel à l'affectation de production", ex);
                if (ReferentielRepository.Erreurs.EstApporteurNonAssocieReseauMarque(ex.Code))
                {
                    // Setting this flag makes ReseauNonNull no longer applicable, so its TEL_088
                    // check does not fire for an apporteur that is not linked to the brand's
                    // network.
                    proprietesChangees.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesReseau.EstApporteurNonAssocieReseauMarque, demande, true);
                }
            }

            // The result is always written, including null, so a failed determination removes the
            // previous network.
            proprietesChangees.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesReseau.Reseau, demande, reseau);

            if (demande.MetaDonneesReseau.AReseau)
            {
                Logger.Debug(m => m("Le réseau à utiliser est '{0}-{1}'.", demande.MetaDonneesReseau.Reseau.Code, demande.MetaDonneesReseau.Reseau.Libelle));
            }
            else
            {
                Logger.Debug(m => m("Le réseau à utiliser est 'null'."));
            }
        }

        /// <summary>
        /// Determine if the reseau must be choice again.
        /// </summary>
        /// <param name="proprietesChangees">Changed properties</param>
        /// <returns>boolean</returns>
        protected bool DoitDeterminerReseau(PropertyChangerResult proprietesChangees)
        {
            // Only a change to the brand or the vehicle state forces recomputation. Other property
            // changes keep an existing network.
            return proprietesChangees.ContainsPropertyChange(d => d.Bien.Marque)
                || proprietesChangees.ContainsPropertyChange(d => d.Bien.EtatVehicule);
        }

        /// <summary>
        /// Determines the reseau.
        /// </summary>
        /// <param name="demande">The demand.</param>
        protected IReseau DetermineReseau(IDemande demande)
        {
            // Each code becomes null when any link in its chain is missing, and DeterminerReseau
            // receives these nulls.
            var marcheCode = demande.Marche != null ? demande.Marche.Code : null;
            var societeGestionCode = demande.MetaDonneesSocieteGestion != null && demande.MetaDonneesSocieteGestion.ASocieteGestion ? demande.MetaDonneesSocieteGestion.SocieteGestion.Code : null;
            var marqueCode = demande.Bien != null && demande.Bien.Marque != null ? demande.Bien.Marque.Code : null;

            Logger.Debug(m => m("La détermination du réseau utilise les valeurs suivantes: Marche='{0}' / SocieteGestion='{1}' / Marque='{2}'.", marcheCode ?? "<null>", societeGestionCode ?? "<null>", marqueCode ?? "<null>"));

            // Active networks are mapped to business-object Reseau instances, carrying market,
            // brand, code, default flag and chartered management company code, which is the input
            // DeterminerReseau works on.
            var reseauxCommercialieux = this.ReferentielRepository.Reseaux.GetAllActive().ToListOf<IReseau, Reseau>(
                r => new Reseau
                {
                    CodeMarche = r.MarcheCode,
                    CodeMarque = r.MarqueCode,
                    CodeReseau = r.Code,
                    IsDefaut = r.EstDefaut,
                    SocGestionCharte = new SocieteGestion() { Code = r.SocieteGestionCharteCode }
                });

            // The selected network code is resolved back to an IReseau through the repository
            // before being returned.
            var reseauStockageCode = Reseau.DeterminerReseau(demande.Apporteur, reseauxCommercialieux, marcheCode,
                societeGestionCode, marqueCode);

            return this.ReferentielRepository.Reseaux.Get(reseauStockageCode);
        }
    }
}
