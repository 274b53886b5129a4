using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Pribenia.Tortetec.Financier;
using Pribenia.Tortetec.Tarification;
using Pribenia.Telefi.Client.Infrastructure;
using Pribenia.Telefi.Client.Infrastructure.Common;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs;
using Common.Logging;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageMoteurFinancier
{
    /// <summary>
    ///     Service permettant de piloter le moteur financier en tant que moteur de tarification.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Normal, ComponentServiceType.AsPublic)]
    public class PalierService : IPalierService
    {
        #region Fields

        private readonly IReferentielRepository _referentielRepository;
        private readonly IFinancementService _financementService;
        private readonly ILog _logger;
        private readonly IMoteurTarificationService _moteurTarificationService;
        private readonly ITaxeCalculateur _taxeCalculateur;
        private readonly ITauxCalculateur _tauxCalculateur;
        #endregion

        #region Constructor

        /// <summary>
        ///     Initializes a new instance of the <see cref="PalierService" /> class.
        /// </summary>
        /// <param name="commonLoggerFactory">La fabrique générant un logger commun</param>
        /// <param name="referentielRepository">Le repository du référentiel</param>
        /// <param name="moteurTarificationService">Le service métier de la tarification financière</param>
        /// <param name="taxeCalculateur">Le service métier du calcul des taxes</param>
        /// <param name="tauxCalculateur">Le service métier du calcul de tauxs</param>
        /// <param name="financementService">Le service métier du financement</param>
        public PalierService(
            IReferentielRepository referentielRepository,
            ICommonLoggerFactory commonLoggerFactory,
            IMoteurTarificationService moteurTarificationService,
            ITaxeCalculateur taxeCalculateur,
            ITauxCalculateur tauxCalculateur,
            IFinancementService financementService)
        {
            // Every dependency is required. A null one fails at construction rather than on first
            // use.
            _referentielRepository = referentielRepository ?? throw new ArgumentNullException("referentielRepository");
            _moteurTarificationService = moteurTarificationService ??
                                         throw new ArgumentNullException("moteurTarificationService");
            _taxeCalculateur = taxeCalculateur ?? throw new ArgumentNullException("taxeCalculateur");
            _tauxCalculateur = tauxCalculateur ?? throw new ArgumentNullException("tauxCalculateur");
            _financementService = financementService ?? throw new ArgumentNullException("financementService");

            if (commonLoggerFactory == null)
            {
                throw new ArgumentNullException("commonLoggerFactory");
            }

            _logger = commonLoggerFactory.Create<FinancementService>();
        }

        #endregion

        /// <summary>
        /// Cas d'un tarif avec montant à réintéger pour VR asynchrone
        /// </summary>
        /// <param name="demande">Informations de la demande</param>
        /// <param name="metaDonneesManipulateur">Les méta données du tarif actuel </param>
        /// <param name="result">Résultat de l'appel à la méthode appelante</param>
        /// <param name="loyerSynchrone">Mt du loyer synchrone</param>
        /// <param name="mtPremierLoyer">Montant du premier loyer actuelle</param>
        /// <param name="palierIndexSourcePourMoteurFinancier">L'index du palier source pour le moteur financier</param>
        /// <param name="palierIndexCiblePourMoteurFinancier">L'index du palier pour le moteur financier</param>
        /// <param name="donneePalierSource">La donnée du palier source</param>
        /// <param name="donneePalierDestination">La donnée du palier destination</param>
        /// <param name="value">La valeur de la donnée du palier destination</param>
        public void ModifiePalierPourTarifAvecMontantAReintegrerPourVrAsync(IDemande demande,
            IMetaDonneesMoteurFinancierManipulateur metaDonneesManipulateur, PropertyChangerResult result,
            double loyerSynchrone, double mtPremierLoyer, int palierIndexSourcePourMoteurFinancier,
            int palierIndexCiblePourMoteurFinancier, EDonneePalier donneePalierSource, EDonneePalier donneePalierDestination, object value)
        {
                // Modification du palier + rachat pour trouver le mt du loyer synchrone
                _moteurTarificationService.ExecuteMoteurTarificationAction(demande, metaDonneesManipulateur,
                    m => m.MoteurFinancierTarification.SetDonneePalier(palierIndexSourcePourMoteurFinancier,
                        donneePalierSource, value, palierIndexCiblePourMoteurFinancier, donneePalierDestination), true);

                // On recupere le nouveau loyer synchrone 
                double ecartEnTemps = Math.Abs(metaDonneesManipulateur.MoteurFinancierTarification.Paliers[0].GetMontant() - loyerSynchrone);

                // modification du palier cible du premier loyer
                _moteurTarificationService.ExecuteMoteurTarificationAction(demande, metaDonneesManipulateur,
                    m => m.MoteurFinancierTarification.SetDonneePalier(0, EDonneePalier.Montant,
                        loyerSynchrone, palierIndexCiblePourMoteurFinancier, EDonneePalier.Taux), true);

                // ecartEnTemps is the absolute gap between the step 0 amount produced by the first
                // call and the synchronous rent. It is measured before step 0 is forced back to
                // loyerSynchrone by the second call, so it has to be computed between the two
                // calls.
                _financementService.MettreAJourDonneesDeFinancement(
                    demande, metaDonneesManipulateur, result, ecartEnTemps, mtPremierLoyer);
        }

        /// <summary>
        ///     Fusionne le palier d'indice spécifié avec le précédent.
        /// </summary>
        /// <param name="demande">Informations de la demande</param>
        /// <param name="palierIndex">Indice du palier</param>
        /// <param name="result">The result.</param>
        /// <param name="onTarificationChanged">Le delegue appelee quand la tarification est modifiee</param>
        /// <returns>
        ///     <c>true</c> si la fusion à pu s'effectuer, <c>false</c> sinon.
        /// </returns>
        public bool PalierFusionner(IDemande demande, int palierIndex, PropertyChangerResult result,
            Action<PropertyChangerResult> onTarificationChanged)
        {
            IMetaDonneesMoteurFinancierManipulateur metaDonneesManipulateur = demande.GetMetaDonneesManipulateur();
            if (!metaDonneesManipulateur.AMoteurFinancierTarification)
            {
                return false;
            }

            if (!demande.Tarif.Paliers.IsIndexInRange(palierIndex) || !demande.Tarif.Paliers[palierIndex].PeutFusionner)
            {
                return false;
            }

            // Le moteur financier ne manipule pas de paliers intermediaires
            _logger.Debug(l => l("Fusion des paliers d'index {0} et {1}.", palierIndex, palierIndex + 1));

            // Si le dernier des deux paliers fusionnes est la cible, la fusion du derniers des deux paliers avec celui d'avant
            // efface la cible, on bifurque donc sur le fusionne 
            if (demande.Tarif.Paliers.IsLastIndex(metaDonneesManipulateur.PalierCibleIndex) &&
                !demande.Tarif.Paliers.IsFirstIndex(metaDonneesManipulateur.PalierCibleIndex))
            {
                // The target is moved back one step before the merge so that it is not erased
                // along with the last step. A single-step tariff, where first and last are the
                // same, keeps its index.
                metaDonneesManipulateur.PalierCibleIndex = metaDonneesManipulateur.PalierCibleIndex - 1;
            }

            int palierIndexPourMoteurFinancier = GetPalierIndexPourMoteurFinancier(demande, palierIndex);

            // When the engine action returns true, only the notification runs. The target badges,
            // the displayed intermediate residual values and the financing data are left untouched
            // on that path.
            if (_moteurTarificationService.ExecuteMoteurTarificationAction(demande,
                metaDonneesManipulateur,
                m => m.MoteurFinancierTarification.FusionnerPalier(palierIndexPourMoteurFinancier), true))
            {
                onTarificationChanged(result);
                return true;
            }

            // Merging two steps leaves one, so neither amount nor duration can stay a target and
            // no intermediate residual value remains to display.
            if (demande.Tarif.Paliers.Count == 2)
            {
                // Prise en charge du badge pour un tarif en 2 paliers -> le service est 1 palier
                metaDonneesManipulateur.PalierCibleMontant = false;
                metaDonneesManipulateur.PalierCibleDuree = false;

                demande.MetaDonneesMoteurFinancier.VRIntermediairesAffichees.Clear();
            }

            // The loop runs backwards so that RemoveAt does not shift entries that have not been
            // checked yet. Only residual values attached to steps after the merged index are
            // dropped.
            for (int i = demande.MetaDonneesMoteurFinancier.VRIntermediairesAffichees.Count - 1; i >= 0; i--)
            {
                if (demande.MetaDonneesMoteurFinancier.VRIntermediairesAffichees[i] > palierIndex)
                {
                    demande.MetaDonneesMoteurFinancier.VRIntermediairesAffichees.RemoveAt(i);
                }
            }
            _financementService.MettreAJourDonneesDeFinancement(demande, metaDonneesManipulateur, result, 0, 0);
            onTarificationChanged(result);
            return true;
        }

        /// <summary>
        ///     Met à jour la valeur argus du palier.
        /// </summary>
        /// <param name="demande">Informations de la demande</param>
        /// <param name="palierIndex">Indice du palier</param>
        /// <param name="result">The result.</param>
        /// <param name="onTarificationChanged">Le delegue appelee quand la tarification est modifiee</param>
        public bool PalierGetValeurArgusFinPalier(IDemande demande, int palierIndex, PropertyChangerResult result,
            Action<PropertyChangerResult> onTarificationChanged)
        {
            if (demande == null)
            {
                return false;
            }

            IMetaDonneesMoteurFinancierManipulateur metaDonneesManipulateur = demande.GetMetaDonneesManipulateur();
            // The engine tariff is synchronised with the request before
            // AMoteurFinancierTarification is checked and the trade-in value is read.
            metaDonneesManipulateur.MoteurFinancierTarification.Synchronise(demande, metaDonneesManipulateur);
            if (!metaDonneesManipulateur.AMoteurFinancierTarification)
            {
                return false;
            }

            if (!demande.Tarif.Paliers.IsIndexInRange(palierIndex))
            {
                return false;
            }

            // The trade-in value at the end of the given step is read from a schedule built from
            // the engine tariff and the market depreciation.
            var echeancier = new TL3Echeancier(metaDonneesManipulateur.MoteurFinancierTarification, demande.Marche.ToDepreciationMarcheFinancier());
            double montant = echeancier.GetValeurArgus(palierIndex);

            // For types other than classic credit and Crédit cool, the value is converted to TTC
            // with the asset VAT before it is applied.
            if (!_referentielRepository.TypesFinancement.EstCreditClassique(demande.Tarif.TypeFinancement) && !_referentielRepository.TypesFinancement.EstCreditCool(demande.Tarif.TypeFinancement))
            {
               montant =  _taxeCalculateur.GetMontantTTCWithTvaBien(montant);
            }

            _logger.Debug(m => m("GetValeurArgus du palier {0} : '{1}'.", palierIndex, montant));

            // The value is applied as a residual value, which PalierModifier always balances
            // against step 0.
            return PalierModifier(
                demande, palierIndex, EDonneePalier.Applicable, montant, EDonneePalier.Duree, result, onTarificationChanged);
        }

        /// <summary>
        ///     Modifie la durée du palier d'indice donnée.
        /// </summary>
        /// <param name="demande">Informations de la demande</param>
        /// <param name="palierIndex">Indice du palier</param>
        /// <param name="duree">Nouvelle durée du palier</param>
        /// <param name="result">The result.</param>
        /// <param name="onTarificationChanged">Le delegue appelee quand la tarification est modifiee</param>
        /// <returns>
        ///     <c>true</c> si la modification à pu s'effectuer, <c>false</c> sinon.
        /// </returns>
        public bool PalierModifierDuree(IDemande demande, int palierIndex, int duree, PropertyChangerResult result,
            Action<PropertyChangerResult> onTarificationChanged)
        {
            if (!demande.Tarif.Paliers.IsIndexInRange(palierIndex) ||
                !demande.Tarif.Paliers[palierIndex].EstDureeModifiable)
            {
                return false;
            }

            // le moteur financier prend en compte les loyers offerts
            if (demande.MetaDonneesMoteurFinancier.LoyersOffertsEffectifs > 0) 
            { 
                // Free rents are added to the requested duration because the engine counts them in
                // the step duration. For example, a 24-period request with 2 free rents is sent as
                // 26.
                duree = duree + demande.MetaDonneesMoteurFinancier.LoyersOffertsEffectifs; 
            }

            return PalierModifier(
                demande, palierIndex, EDonneePalier.Duree, duree, EDonneePalier.Montant, result, onTarificationChanged);
        }

        /// <summary>
        ///     Modifie le montant du palier d'indice donné.
        /// </summary>
        /// <param name="demande">Informations de la demande</param>
        /// <param name="palierIndex">Indice du palier</param>
        /// <param name="montant">Le nouveau montant du palier</param>
        /// <param name="result">The result.</param>
        /// <param name="onTarificationChanged">Le delegue appelee quand la tarification est modifiee</param>
        /// <returns>
        ///     <c>true</c> si la modification à pu s'effectuer, <c>false</c> sinon.
        /// </returns>
        public bool PalierModifierMontant(IDemande demande, int palierIndex, double montant, PropertyChangerResult result,
            Action<PropertyChangerResult> onTarificationChanged)
        {
            if (!demande.Tarif.Paliers.IsIndexInRange(palierIndex) ||
                !demande.Tarif.Paliers[palierIndex].EstMontantModifiable)
            {
                return false;
            }

            var donneePalierDestination = EDonneePalier.Duree;
            // The per-period service amount is removed because the engine prices the rent alone.
            // For example, 350 entered with 50 of services gives a rent of 300, which is then
            // converted to HT if the engine works excluding tax.
            double montantLoyer = montant - demande.MetaDonneesPolitiquePrestation.MontantPrestationParPeriodeTTC;

            if (demande.EstContexteMoteurFinancierEnHT())
            {
                montantLoyer = _taxeCalculateur.GetMontantHTWithTvaLoyer(montantLoyer);
            }

            return PalierModifier(
                demande, palierIndex, EDonneePalier.Montant, montantLoyer, donneePalierDestination, result,
                onTarificationChanged);
        }

        /// <summary>
        ///     Modifie le montant du palier d'indice donné.
        /// </summary>
        /// <param name="demande">Informations de la demande</param>
        /// <param name="palierIndex">Indice du palier</param>
        /// <param name="montant">Le nouveau montant du palier</param>
        /// <param name="result">The result.</param>
        /// <param name="onTarificationChanged">Le delegue appelee quand la tarification est modifiee</param>
        /// <returns>
        ///     <c>true</c> si la modification à pu s'effectuer, <c>false</c> sinon.
        /// </returns>
        public bool PalierModifierMontantVRIntermediaire(IDemande demande, int palierIndex, double montant,
            PropertyChangerResult result,
            Action<PropertyChangerResult> onTarificationChanged)
        {
            if (!demande.Tarif.Paliers.IsIndexInRange(palierIndex))
            {
                return false;
            }

            _logger.Debug(m => m("Changement du montant de la VR du palier d'index {0} Montant VR='{1}'.", palierIndex, montant));

            return PalierModifier(
                demande, palierIndex, EDonneePalier.Applicable, montant, EDonneePalier.Duree, result, onTarificationChanged);
        }

        /// <summary>
        ///     Scinde le palier d'indice donné en deux palliers de durée égale.
        /// </summary>
        /// <param name="demande">Informations de la demande</param>
        /// <param name="palierIndex">Indice du palier</param>
        /// <param name="result">The result.</param>
        /// <param name="onTarificationChanged">Le delegue appelee quand la tarification est modifiee</param>
        /// <returns>
        ///     <c>true</c> si la scission à pu s'effectuer, <c>false</c> sinon.
        /// </returns>
        public bool PalierScinder(IDemande demande, int palierIndex, PropertyChangerResult result,
            Action<PropertyChangerResult> onTarificationChanged)
        {

            IMetaDonneesMoteurFinancierManipulateur metaDonneesManipulateur = demande.GetMetaDonneesManipulateur();
            if (!metaDonneesManipulateur.AMoteurFinancierTarification)
            {
                return false;
            }

            if (!demande.Tarif.Paliers.IsIndexInRange(palierIndex) || !demande.Tarif.Paliers[palierIndex].PeutScinder)
            {
                return false;
            }

            // True only when the tariff has a single step, which is then both first and last. That
            // is the case where the target has to be reassigned after the split.
            bool sontCiblesMontantDuree = 
                demande.Tarif.Paliers.IsFirstIndex(palierIndex) &&
                demande.Tarif.Paliers.IsLastIndex(palierIndex);

            // Integer division gives the first half the lower share. For example, a 25-period step
            // is split into 12 and 13.
            int periode = demande.Tarif.Paliers[palierIndex].Duree / 2;
            // Le moteur financier ne manipule pas de paliers intermediaires
            _logger.Debug(m => m("Scission du palier d'index {0}.", palierIndex));

            int palierIndexPourMoteurFinancier = GetPalierIndexPourMoteurFinancier(demande, palierIndex);
            if (_moteurTarificationService.ExecuteMoteurTarificationAction(demande,
                metaDonneesManipulateur,
                m => m.MoteurFinancierTarification.ScinderPalier(palierIndexPourMoteurFinancier, periode), true))
            {
                onTarificationChanged(result);
                return true;
            }

            if(sontCiblesMontantDuree && metaDonneesManipulateur.MoteurFinancierTarification.Paliers.Count > 0)
            {
                // The new last engine step becomes the target on amount only.
                metaDonneesManipulateur.PalierCibleIndex = metaDonneesManipulateur.MoteurFinancierTarification.Paliers.Count - 1;
                metaDonneesManipulateur.PalierCibleMontant = true;
                metaDonneesManipulateur.PalierCibleDuree = false;
            }

            // As in the merge, residual values displayed for steps after the split index are
            // removed, walking backwards so RemoveAt skips nothing.
            for (int i = demande.MetaDonneesMoteurFinancier.VRIntermediairesAffichees.Count - 1; i >= 0; i--)
            {
                if (demande.MetaDonneesMoteurFinancier.VRIntermediairesAffichees[i] > palierIndex)
                {
                    demande.MetaDonneesMoteurFinancier.VRIntermediairesAffichees.RemoveAt(i);
                }
            }

            _financementService.MettreAJourDonneesDeFinancement(demande, metaDonneesManipulateur, result, 0, 0);

            onTarificationChanged(result);
            
            return true;
        }

        /// <summary>
        ///     Définit le palier d'indice donnée en tant que palier cible.
        /// </summary>
        /// <param name="demande">Informations de la demande</param>
        /// <param name="palierIndex">Indice du palier</param>
        /// <param name="estCibleDuree">Défini si la durée du prochain palier se calcule</param>
        /// <param name="estCibleMontant">Défini si le montant du prochain palier se calcule</param>
        /// <param name="result">The result.</param>
        /// <param name="onTarificationChanged">Le delegue appelee quand la tarification est modifiee</param>
        /// <returns>
        ///     <c>true</c> si la définition à pu s'effectuer, <c>false</c> sinon.
        /// </returns>
        public bool PalierDefinitCible(IDemande demande, int palierIndex, bool estCibleDuree, bool estCibleMontant,
            PropertyChangerResult result,
            Action<PropertyChangerResult> onTarificationChanged)
        {
            IMetaDonneesMoteurFinancierManipulateur metaDonneesManipulateur = demande.GetMetaDonneesManipulateur();
            if (!metaDonneesManipulateur.AMoteurFinancierTarification)
            {
                return false;
            }

            if (!demande.Tarif.Paliers.IsIndexInRange(palierIndex) || !demande.Tarif.Paliers[palierIndex].PeutEtreCible)
            {
                return false;
            }

            // Choosing the step that is already the target changes nothing and triggers no
            // refresh.
            if (metaDonneesManipulateur.PalierCibleIndex == palierIndex)
            {
                return false;
            }

            _logger.Debug(m => m("Changement de cible: du palier d'index {0} vers le palier d'index {1} avec CibleMontant='{2}'.", metaDonneesManipulateur.PalierCibleIndex, palierIndex, estCibleMontant));
            // A flag is kept only if the matching value of that step is modifiable, so a request
            // for a non-modifiable value is silently dropped.
            metaDonneesManipulateur.PalierCibleDuree = estCibleDuree && demande.Tarif.Paliers[palierIndex].EstDureeModifiable;
            metaDonneesManipulateur.PalierCibleMontant = estCibleMontant && demande.Tarif.Paliers[palierIndex].EstMontantModifiable;
            if (metaDonneesManipulateur.PalierCibleDuree || metaDonneesManipulateur.PalierCibleMontant)
            {
                metaDonneesManipulateur.PalierCibleIndex = palierIndex;
            }
            else
            {
                //toutes les cibles sont désactivées, il faut définir le premier palier comme cible par défaut
                metaDonneesManipulateur.PalierCibleIndex = 0;
            }
           
            _financementService.MettreAJourDonneesDeFinancement(demande, metaDonneesManipulateur, result, 0, 0);
            onTarificationChanged(result);
            return true;
        }

        /// <summary>
        /// Gets the index of the palier index pour moteur financier.
        /// </summary>
        /// <param name="demande">Informations de la demande</param>
        /// <param name="palierIndex">Index du palier</param>
        /// <returns>L'index du palier sur le metier FWFC</returns>
        private int GetPalierIndexPourMoteurFinancier(IDemande demande, int palierIndex)
        {
            // With free rents in effect, the engine has no step for them, so every displayed index
            // is shifted down by one. For example, displayed index 3 becomes engine index 2. Index
            // 0 and below are clamped to 0 so the result is never negative. Without free rents the
            // index is passed through unchanged.
            if (demande.MetaDonneesMoteurFinancier.LoyersOffertsEffectifs == 0)
            {
                return palierIndex; 
            }

            if (palierIndex <= 0)
            {
                return 0;
            }

            return palierIndex - 1;
        }

        /// <summary>
        ///     Modifie la donnée du palier d'indice donnée.
        /// </summary>
        /// <param name="demande">Informations de la demande</param>
        /// <param name="palierIndexSource">L'index du palier à modifier</param>
        /// <param name="donneePalierSource">La donnée source utilisée pour la modification</param>
        /// <param name="value">La valeur à affecter à la donnée destination</param>
        /// <param name="donneePalierDestination">La donnée du palier à modifier</param>
        /// <param name="result">La classe contenant les changements à apporter à la demande</param>
        /// <param name="onTarificationChanged">La méthode appelée pour déterminer quoi faire quand un changement s'est produit</param>
        /// <returns>
        ///     <c>true</c> si la modification à pu s'effectuer, <c>false</c> sinon.
        /// </returns>
        public bool PalierModifier(IDemande demande, int palierIndexSource, EDonneePalier donneePalierSource, object value, EDonneePalier donneePalierDestination,
            PropertyChangerResult result, Action<PropertyChangerResult> onTarificationChanged)
        {
            IMetaDonneesMoteurFinancierManipulateur metaDonneesManipulateur = demande.GetMetaDonneesManipulateur();
            double tauxMajorationER;
            _referentielRepository.ParametreContainer.TauxMajorationER.TryGetValue(out tauxMajorationER);
            if (demande == null)
            {
                return false;
            }

            double valeurRachat;
            _referentielRepository.ParametreContainer.TauxMajorationER.TryGetValue(out valeurRachat);
            // The engine tariff is synchronised before it is checked or modified, so every call
            // below works on the current state of the request.
            metaDonneesManipulateur.MoteurFinancierTarification.Synchronise(demande, metaDonneesManipulateur);
            if (!metaDonneesManipulateur.AMoteurFinancierTarification)
            {
                return false;
            }

            bool estCreditCoolDernierPalier =
                _referentielRepository.TypesFinancement.EstCreditCool(demande.Tarif.TypeFinancement) &&
                demande.Tarif.Paliers.IsLastIndex(palierIndexSource);

            int palierIndexCible = metaDonneesManipulateur.PalierCibleIndex;
            // On the last step of a Crédit cool, the engine always balances on the amount of step
            // 0, whatever target is set.
            if (estCreditCoolDernierPalier)
            {
                palierIndexCible = 0;
                donneePalierDestination = EDonneePalier.Montant;
            }
            else if (palierIndexCible != palierIndexSource)
            {
                donneePalierDestination = EDonneePalier.Montant;
            }

            // A rate target takes precedence over every destination chosen above.
            if (metaDonneesManipulateur.TauxCible)
            {
                donneePalierDestination = EDonneePalier.Taux;
            }

            // An applicable residual value is always balanced against step 0, even when the
            // destination came from the rate target.
            if (donneePalierSource == EDonneePalier.Applicable)
            {
                palierIndexCible = 0;
            }

            _logger.Trace(m => m("Appel au moteur de tarification: SetDonneePalier('{0}', '{1}', '{2}', '{3}', '{4}')",
                palierIndexSource, donneePalierSource, value, palierIndexCible, donneePalierDestination));
            _logger.Trace(m => m("Détails de la tarification de niveau 3 avant l'appel à la méthode de modification de palier:\n{0}",
                metaDonneesManipulateur.MoteurFinancierTarification.ToDetailsString()));

            // Les palier du moteur financier ne prend pas compte les loyers offerts gratuit
            int palierIndexSourcePourMoteurFinancier = GetPalierIndexPourMoteurFinancier(demande, palierIndexSource);
            // The target index is converted with the same rule as the source, so both refer to
            // engine steps.
            int palierIndexCiblePourMoteurFinancier = GetPalierIndexPourMoteurFinancier(demande, palierIndexCible);

            // Asynchronous buy-back deals run the engine twice. The first run uses the plain
            // trade-in HT amount as the buy-back value, and the resulting first step amount is
            // taken as the synchronous rent. The second run pins that amount on step 0 and
            // re-solves the rate against the increased buy-back. In this branch the method never
            // returns early, so it always falls through to the trace, the conditional refresh and
            // the notification below.
            if (demande.Tarif.EstAffaireVrAsynchrone)
            {
                // A missing trade-in amount counts as 0 here.
                double montantRepriseHT = demande.Tarif.MontantRepriseHT.GetValueOrDefault();
                metaDonneesManipulateur.MoteurFinancierTarification.Demande.MtValeurRachat = montantRepriseHT;
                _moteurTarificationService.ExecuteMoteurTarificationAction(demande,
                    metaDonneesManipulateur,
                    m => m.MoteurFinancierTarification.SetDonneePalier(palierIndexSourcePourMoteurFinancier, donneePalierSource, value, palierIndexCiblePourMoteurFinancier, donneePalierDestination),
                    true);

                // The first rent is read before the refresh so the value passed on comes from the
                // first engine run.
                double mtPremierLoyer = metaDonneesManipulateur.MoteurFinancierTarification.Demande.MtPremierLoyer;
                _financementService.MettreAJourDonneesDeFinancement(demande, metaDonneesManipulateur, result, 0, 0);

                // The rates produced by the first run are copied into the scale fields. This
                // happens before the second run changes the rates.
                demande.Tarif.TauxTEGBareme = demande.Tarif.TauxTEG;
                demande.Tarif.TauxTAEGBareme = demande.Tarif.TauxTAEG;
                demande.Tarif.TauxTICABareme = demande.Tarif.TauxTICA;
                demande.Tarif.TauxPeriodeBareme = demande.Tarif.TauxPeriodique;
                demande.Tarif.TauxMajorationER = tauxMajorationER;

                // This amount is read after the first engine run. It is the rent that the second
                // run must keep on step 0.
                double loyerSynchrone = metaDonneesManipulateur.MoteurFinancierTarification.Paliers[0].GetMontant();
                // The buy-back value is raised by the TauxMajorationER parameter, read as a
                // percentage, only after the first engine run and the capture of the synchronous
                // rent. For example, a trade-in of 10000 HT with a rate of 5 becomes 10500. The
                // next SetDonneePalier call then solves for the rate that keeps the first step at
                // loyerSynchrone with this larger buy-back.
                metaDonneesManipulateur.MoteurFinancierTarification.Demande.MtValeurRachat =
                    montantRepriseHT + montantRepriseHT * (valeurRachat / 100);

                // With an amount to reintegrate, the helper also refreshes the financing data
                // itself and passes in the gap it measures. The refresh further down is skipped
                // for that case.
                if (demande.Tarif.AMontantAReintegrer)
                {
                    ModifiePalierPourTarifAvecMontantAReintegrerPourVrAsync(demande, metaDonneesManipulateur, result,
                        loyerSynchrone, mtPremierLoyer, palierIndexSourcePourMoteurFinancier,
                        palierIndexCiblePourMoteurFinancier, donneePalierSource, donneePalierDestination, value);
                }
                else
                {
                    _moteurTarificationService.ExecuteMoteurTarificationAction(demande,
                        metaDonneesManipulateur,
                        m => m.MoteurFinancierTarification.SetDonneePalier(0, EDonneePalier.Montant, loyerSynchrone, palierIndexCiblePourMoteurFinancier, EDonneePalier.Taux),
                        false);
                }
            }
            else if (_moteurTarificationService.ExecuteMoteurTarificationAction(demande,
                metaDonneesManipulateur,
                m => m.MoteurFinancierTarification.SetDonneePalier(palierIndexSourcePourMoteurFinancier, donneePalierSource, value, palierIndexCiblePourMoteurFinancier, donneePalierDestination),
                true))
            {
                _financementService.MettreAJourDonneesDeFinancement(demande, metaDonneesManipulateur, result, 0, 0);

                onTarificationChanged(result);

                return true;
            }

            _logger.Trace(m => m("Détails de la tarification de niveau 3 après l'appel à la méthode de modification de palier:\n{0}",
                metaDonneesManipulateur.MoteurFinancierTarification.ToDetailsString()));

            // This is skipped only for asynchronous deals with an amount to reintegrate, because
            // ModifiePalierPourTarifAvecMontantAReintegrerPourVrAsync has already refreshed with
            // its own gap and first rent.
            if (!demande.Tarif.EstAffaireVrAsynchrone || !demande.Tarif.AMontantAReintegrer)
            {
                _financementService.MettreAJourDonneesDeFinancement(demande, metaDonneesManipulateur, result, 0, 0);
            }

            if (estCreditCoolDernierPalier)
            {
                // For Crédit cool, the last step's amount without services becomes the trade-in
                // TTC. The HT amount and both trade-in rates are recomputed only when that TTC
                // value actually changed.
                if (result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.MontantRepriseTTC, demande,
                    demande.GetMontantSansPrestation(demande.Tarif.Paliers[palierIndexSource].Montant)))
                {
                    double montantRepriseHTCalcule = _taxeCalculateur.GetMontantHTWithTvaLoyer(demande.Tarif.MontantRepriseTTC.GetValueOrDefault());
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.MontantRepriseHT, demande, montantRepriseHTCalcule);

                    double? tauxRepriseTTC;
                    double? tauxRepriseHT;
                    _tauxCalculateur.CalculTauxParRapportMontantPrixAchat(demande, demande.Tarif.MontantRepriseTTC,
                        demande.Tarif.MontantRepriseHT, out tauxRepriseTTC, out tauxRepriseHT);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TauxRepriseTTC, demande, tauxRepriseTTC);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TauxRepriseHT, demande, tauxRepriseHT);
                }
            }

            onTarificationChanged(result);

            return true;
        }
    }
}
