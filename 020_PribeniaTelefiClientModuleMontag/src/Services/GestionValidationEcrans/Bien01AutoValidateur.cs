/*
 * Decides whether the vehicle screen of a request may be left forward by running a fixed sequence
 * of checks on demande.Bien in EstEcranValide, which the base class calls from PeutQuitterEcran.
 * Each check logs one error and returns false at the first failure, so later checks never run once
 * one fails. Codes are looked up in the referential lists of ReferentielRepository. The global
 * context decides how strict the new-vehicle range check is, and supplies the current user for the
 * balloon-credit rule.
 */
using System;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.MontageDossier.Services.GestionValidationEcrans
{
    /// <summary>
    /// Registered as one shared instance exposed as IEcranValidateur; it holds only the injected
    /// services.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Implement, typeof(IEcranValidateur))]
    public class Bien01AutoValidateur : EcranBaseValidateur
    {
        protected readonly ITelefiGlobalContext TelefiGlobalContext;

        public Bien01AutoValidateur(IReferentielRepository referentielRepository, ITelefiGlobalContext telefiGlobalContext, IServiceLoggerMetier serviceLoggerMetier)
            : base(referentielRepository, serviceLoggerMetier)
        {
            if (telefiGlobalContext == null)
            {
                throw new ArgumentNullException("telefiGlobalContext");
            }

            TelefiGlobalContext = telefiGlobalContext;
        }

        #region EcranValidateur implementation
        public override EcranValidateurType Type
        {
            get { return EcranValidateurType.Bien01Auto; }
        }

        protected override bool EstEcranValide(IDemande demande)
        {
            // Nature, Marque and Energie follow the same rule: a null reference or a code missing
            // from the matching referential list fails.
            if (demande.Bien.Nature == null || !ReferentielRepository.NatureBiens.ContainsCode(demande.Bien.Nature.Code))
            {
                ServiceLoggerMetier.LoggerMontageDossier.Error("demande.bien.nature : null ou inconnu");
                return false;
            }

            if(demande.Bien.Marque == null || !ReferentielRepository.Marques.ContainsCode(demande.Bien.Marque.Code))
            {
                ServiceLoggerMetier.LoggerMontageDossier.Error("demande.bien.marque : null ou inconnu");
                return false;
            }

            if(demande.Bien.Energie == null || !ReferentielRepository.Energies.ContainsCode(demande.Bien.Energie.Code))
            {
                ServiceLoggerMetier.LoggerMontageDossier.Error("demande.bien.energie : null ou inconnu");
                return false;
            }

            // GetValueOrDefault turns a null power into 0, so null fails here along with any
            // negative value.
            if(demande.Bien.PuissanceFiscale.GetValueOrDefault() <= 0)
            {
                ServiceLoggerMetier.LoggerMontageDossier.Error("demande.bien.puissanceFiscale <=0");
                return false;
            }

            // Only null, mapped to 0 by GetValueOrDefault, or an exact 0 is rejected here.
            if(demande.Bien.MontantPrixAchatTTC.GetValueOrDefault() == 0)
            {
                ServiceLoggerMetier.LoggerMontageDossier.Error("demande.bien.montantPrixAchat = 0");
                return false;
            }

            // Non-taxed fees must be present and zero or more only for users who are not agencies;
            // agency users skip this check.
            if(!demande.Utilisateur.EstAgence() && (!demande.Bien.FraisNonTaxes.HasValue || demande.Bien.FraisNonTaxes < 0))
            {
                ServiceLoggerMetier.LoggerMontageDossier.Error("demande.utilisateur : agence et demande.bien.fraisNonTaxes : null ou < 0");
                return false;
            }

            // Modele?.Code is null when Modele is null, and the lifted comparison with 0 is then
            // false. Either a model code above 0 or a non-empty free-text ModeleSaisi is enough.
            bool libelleModeleRenseigne = demande.Bien.Modele?.Code > 0;
            bool libelleModeleSaisiRenseigne = (!string.IsNullOrEmpty(demande.Bien.ModeleSaisi));
            if (!libelleModeleRenseigne && !libelleModeleSaisiRenseigne)
            {
                ServiceLoggerMetier.LoggerMontageDossier.Error("demande.bien.modele : vide ou inconnu OU demande.bien.modeleSaisi : vide");
                return false;
            }

            if (ReferentielRepository.EtatsVehicule.EstNeuf(demande.Bien.EtatVehicule))
            {
                //Si neuf
                bool montantEcotaxeRenseigne = demande.Bien.MontantEcotaxe.HasValue;
                bool tauxCO2Renseigne = demande.Bien.TauxCO2.HasValue;

                // Offline the range is not demanded and estVNGamme stays true; only in connected
                // mode must Gamme carry a non-empty code.
                bool estVNGamme = true;
                if (TelefiGlobalContext.EstEnModeConnecteAuServiceMetierTelefi)
                {
                    estVNGamme = demande.Bien.Gamme != null && !string.IsNullOrEmpty(demande.Bien.Gamme.Code);
                }

                // For Ecotaxe and CO2 only HasValue matters, so 0 passes. Example: connected,
                // Gamme null, ModeleSaisi filled, warranty set, both amounts present: estVNGamme
                // is false but the free-text model satisfies the last term, so the screen passes.
                if (!demande.Bien.AGarantieConstructeur || !montantEcotaxeRenseigne || !tauxCO2Renseigne || !(estVNGamme || libelleModeleSaisiRenseigne))
                {
                    ServiceLoggerMetier.LoggerMontageDossier.Error("[VN]demande.bien.aGarantieConstructeur OU demande.bien.MontantEcotaxe OU demande.bien.tauxCO2 OU demande.bien.gamme : vide");
                    return false;
                }
            }
            else if (ReferentielRepository.EtatsVehicule.EstOccassion(demande.Bien.EtatVehicule))
            {
                //Si occasion
                bool dateMiseEnCirculationRenseignee = demande.Bien.DateMiseEnCirculation.HasValue;
                // Mileage and Argus value must be strictly above 0, so a present but zero Argus
                // value fails.
                bool kilometrageCompteurRenseigne = demande.Bien.KilometrageCompteur > 0;
                bool valeurArgusRenseignee = demande.Bien.ValeurArgus.HasValue && demande.Bien.ValeurArgus > 0;

                if (!dateMiseEnCirculationRenseignee || !kilometrageCompteurRenseigne || !valeurArgusRenseignee)
                {
                    ServiceLoggerMetier.LoggerMontageDossier.Error("[VO]demande.bien.DateMiseEnCirculation : vide OU demande.bien.KilometrageCompteur <= 0 OU demande.bien.valeurArgus : vide ou <=0");
                    return false;
                }

                // A vehicle flagged TvaNonAutorise is refused only when the ActivationCreditBallon
                // parameter reads false and the current user also lacks
                // ActivationCreditBallonParApporteur.
                if (demande.Bien.TvaNonAutorise && !ReferentielRepository.ParametreContainer.GetParametreValueAsBoolean(ReferentielRepository.ParametreContainer.ActivationCreditBallon, true) && !TelefiGlobalContext.UtilisateurEnCours.ActivationCreditBallonParApporteur)
                {
                    ServiceLoggerMetier.LoggerMontageDossier.Error("[VO]demande.bien.TvaAutorise : Assujeti TVA non autorisé");
                    return false;
                }
            }

            // States that are neither new nor used skip all state-specific checks and pass.
            return true;
        }
        #endregion
    }
}
