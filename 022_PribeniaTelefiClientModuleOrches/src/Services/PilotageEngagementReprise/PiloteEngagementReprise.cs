/*
 * Keeps the buy-back commitment of a financing quote consistent. It loads valuation amounts from a
 * valuation response and derives the framing flag. It then computes the minimum and maximum
 * buy-back amounts and rates, caps the buy-back amount, and sets the flags that allow a new
 * valuation or require buy-back input. The model's external base picks between two parallel paths:
 * the Prevar methods when EstArgus is true, and the CYSATIX methods otherwise. All state lives on
 * the IDemande passed in, mainly its Tarif and MetaDonneesEngagementReprise, and most writes go
 * through PropertyChangerResult so each change is recorded. Each public entry point runs its steps
 * in a fixed order, because later steps read what earlier ones wrote: valuation metadata, then
 * framing flag, then bounds, then capped amount, then flags.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using Pribenia.Telefi.Bo.Application;
using Pribenia.Telefi.Bo.Biens;
using Pribenia.Telefi.Bo.ReseauCommercial;
using Pribenia.Telefi.Client.Infrastructure.Common;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs;
using Common.Logging;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageEngagementReprise
{
    /// <summary>
    /// Registered as one shared instance. The fields below hold only the injected collaborators,
    /// and every method reads and writes the IDemande it is given, so no quote state is kept
    /// between calls.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Service)]
    public class PiloteEngagementReprise
    {
        private readonly ILog _logger;

        /// <summary>
        /// Its ArrondisParDefaut result is what bounds, rates and compared amounts are reduced to
        /// before they are stored or compared for equality.
        /// </summary>
        private readonly Arrondisseur Arrondisseur;

        /// <summary>
        /// Source of every reference lookup used here: buy-back types, vehicle states, provenances,
        /// management companies, parameters, depreciation tables and periodicities.
        /// </summary>
        private readonly IReferentielRepository ReferentielRepository;

        /// <summary>
        /// Turns an amount into a rate against the purchase price, through GetTaux for the bounds
        /// and CalculTauxParRapportMontantPrixAchat for the buy-back rates.
        /// </summary>
        private readonly TauxCalculateur TauxCalculateur;

        /// <summary>
        /// Supplies the HT/TTC conversions, GetMontantTTCWithTvaLoyer and GetMontantHTWithTvaLoyer,
        /// used for the amount pairs written below.
        /// </summary>
        private readonly TaxeCalculateur TaxeCalculateur;

        /// <summary>
        /// Rejects any missing dependency with ArgumentNullException before assigning anything, so
        /// an instance never exists with a null collaborator.
        /// </summary>
        public PiloteEngagementReprise(IReferentielRepository referentielRepository, Arrondisseur arrondisseur, TaxeCalculateur taxeCalculateur, TauxCalculateur tauxCalculateur, ICommonLoggerFactory loggerFactory)
        {
            if (referentielRepository == null)
            {
                throw new ArgumentNullException("referentielRepository");
            }

            if (arrondisseur == null)
            {
                throw new ArgumentNullException("arrondisseur");
            }

            if (taxeCalculateur == null)
            {
                throw new ArgumentNullException("taxeCalculateur");
            }

            if (tauxCalculateur == null)
            {
                throw new ArgumentNullException("tauxCalculateur");
            }

            if (loggerFactory == null)
            {
                throw new ArgumentNullException("loggerFactory");
            }

            ReferentielRepository = referentielRepository;
            Arrondisseur = arrondisseur;
            TaxeCalculateur = taxeCalculateur;
            TauxCalculateur = tauxCalculateur;
            // The logger is created for this type through the injected factory, and the factory
            // itself is not kept.
            _logger = loggerFactory.Create<PiloteEngagementReprise>();
        }

        /// <summary>
        /// Reloads the buy-back state of a saved quote. The valuation metadata must be loaded
        /// before the framing flag and the bounds, because the bounds read those amounts. The Argus
        /// or CYSATIX path is chosen from the model's external base.
        /// </summary>
        public void ChargementTarificationSauvegarde(IDemande demande, PropertyChangerResult result)
        {
            // Evaluated once and reused for both branches below, so the metadata, the bounds and
            // the can-value flag of one call always come from the same path.
            var estArgus = ReferentielRepository.BaseModeleContainer.EstArgus(demande.Bien.BaseExterne);
            if (estArgus)
            {
                // Fills the Prevar metadata amounts from the stored valuation response without
                // touching the Tarif amounts, so a reload does not overwrite what was saved.
                ChargeMetadonneeMontantRepriseCotationPrevar(demande, result);
            }
            else
            {
                // CYSATIX counterpart: it stores only the partner HT value and its TTC, or sets
                // both to null when there is no response.
                ChargeMetadonneeMontantRepriseCotationCYSATIX(demande, result);
            }

            // Only concession buy-backs can set this flag; every other buy-back type resets it to
            // false here.
            GereFlagDoitEncadrerMontantDeReprise(demande, result);

            if (estArgus)
            {
                // Unlike GereCotationPrevar, the reload does not recompute the buy-back amount
                // itself; it rebuilds only the bounds and the flag from the saved state.
                DeterminerBorneDeRepriseArgus(demande, result);
                GereFlagPeutCoterPrevar(demande, result);
            }
            else
            {
                DeterminerBorneDeRepriseCYSATIX(demande, result);
                GereFlagPeutCoterCYSATIX(demande, result);
            }

            // Runs after the valuation flags. It depends only on the prestations, the buy-back
            // type and the commercial product, and it also forces the projected mileage field
            // visible.
            GereFlagDoitSaisirInfoReprise(demande, result);

            // Written directly to the metadata, without notification. It only sets the rate to 100
            // when exactly one applicable maintenance prestation exists and is unselected.
            DefinirTauxMinoration(demande);

            // Last step: derives the support-premium flag from the saved tariff.
            CalculerSiPrimeSupport(demande);
        }

        /// <summary>
        /// A missing tariff or buy-back commitment counts as a zero premium, so the flag is false;
        /// only a strictly positive MontantPrimeSupport sets it.
        /// </summary>
        private void CalculerSiPrimeSupport(IDemande demande)
        {
            var metaDonneesCotation = demande.MetaDonneesEngagementReprise;
            var tarif = demande.Tarif;
            metaDonneesCotation.APrimeSupport = (tarif?.EngagementDeReprise?.MontantPrimeSupport ?? 0) > 0;
        }

        /// <summary>
        /// Resets the stored buy-back amounts to the unminored reference values. It recomputes the
        /// HT and TTC rates only if that reset changed something, so unchanged rates are not
        /// notified again.
        /// </summary>
        public void GereChangemenentMontantPrestation(IDemande demande, PropertyChangerResult result)
        {
            // On met à jour le taux qui dépend des prestations sélectionnées si des changements sont intervenus.
            if (MinoreValeurRepriseSiNecessaire(demande, result))
            {
                // On recalcule le taux si la valeur de reprise a eu besoin d'être minorée.
                CalculTauxReprise(demande, result);
            }
        }

        /// <summary>
        /// Applies a fresh CYSATIX valuation. The order matters: the valuation amounts feed the framing
        /// flag, the flag feeds the bounds, and the bounds cap the amount before the "can value"
        /// flag compares against it.
        /// </summary>
        public void GereCotationCYSATIX(IDemande demande,
                                    PropertyChangerResult result)
        {
            // Runs first, so the over-mileage bands and the buy-back mileage are rebuilt from the
            // response before any flag reads ListDepassementKilometrage or KilometrageReprise.
            SetEngagementReprise(demande);
            
            // With an invalid valuation this clears the CYSATIX amounts, so the amount written to
            // Tarif.MontantRepriseTTC further down is null.
            ConserveMontantRepriseDeCotationCYSATIX(demande, result);
            GereFlagDoitEncadrerMontantDeReprise(demande, result);
            // When framing is on for a new vehicle, the maximum becomes the partner HT amount kept
            // just above.
            DeterminerBorneDeRepriseCYSATIX(demande, result);
            // Takes the stored valuation TTC and caps it at MontantRepriseTTCMaximum. It writes
            // the HT amount, the reference amounts and the rates only when the valuation is valid.
            ChangeMontantRepriseAvecMontantRepriseCotationCYSATIX(demande, result);
            // Runs after the amount is written, because it compares the rounded
            // Tarif.MontantRepriseHT against the stored CYSATIX amount.
            GereFlagPeutCoterCYSATIX(demande, result);
            GereFlagDoitSaisirInfoReprise(demande, result);

            // On met à jour le taux qui dépend des prestations sélectionnées si des changements sont intervenus.
            if (MinoreValeurRepriseSiNecessaire(demande, result))
            {
                // On recalcule le taux si la valeur de reprise a eu besoin d'être minorée.
                CalculTauxReprise(demande, result);
            }
        }

        /// <summary>
        /// Prevar counterpart of GereCotationCYSATIX, with the same ordering constraints.
        /// </summary>
        public void GereCotationPrevar(IDemande demande,
                                       PropertyChangerResult result)
        {
            // Clears the bands when the buy-back type has no buy-back. Otherwise it rebuilds them
            // from the response's adjustments when a Prevar valuation exists.
            SetEngagementReprisePrevar(demande);

            // Copies the response values only for a valid valuation of a concession or
            // management-company buy-back; an invalid valuation clears them all.
            ConserveMontantRepriseDeCotationPrevar(demande, result);
            GereFlagDoitEncadrerMontantDeReprise(demande, result);
            // Reads the partner and management-company HT future values just stored, so it must
            // run after the previous step.
            DeterminerBorneDeRepriseArgus(demande, result);
            // Picks the management-company or partner TTC value by buy-back type and caps it. It
            // writes the HT amount, the reference amounts and the rates only for a valid
            // valuation.
            ChangeMontantRepriseAvecMontantRepriseCotationPrevar(demande, result);
            GereFlagPeutCoterPrevar(demande, result);
            GereFlagDoitSaisirInfoReprise(demande, result);

            // On met à jour le taux qui dépend des prestations sélectionnées si des changements sont intervenus.
            if (MinoreValeurRepriseSiNecessaire(demande, result))
            {
                // On recalcule le taux si la valeur de reprise a eu besoin d'être minorée.
                CalculTauxReprise(demande, result);
            }
        }

        /// <summary>
        /// Recomputes the buy-back state after a general input change, without a new valuation. The
        /// framing flag, the minoration rate and the bounds come first, then the buy-back mileage,
        /// then the flags. Finally the commitment is emptied when no buy-back input is expected.
        /// </summary>
        public void GereEngagementReprise(IDemande demande, PropertyChangerResult result)
        {
            var estArgus = ReferentielRepository.BaseModeleContainer.EstArgus(demande.Bien.BaseExterne);

            GereFlagDoitEncadrerMontantDeReprise(demande, result);

            // Placed before the can-value flags, which scale the valuation amount by
            // TauxMinoration.
            DefinirTauxMinoration(demande);

            if (estArgus)
            {
                DeterminerBorneDeRepriseArgus(demande, result);
            }
            else
            {
                DeterminerBorneDeRepriseCYSATIX(demande, result);
            }

            // Recomputes the mileage only if this result already records a change of projected
            // mileage, desired duration or tariff duration. It must precede the flags, which test
            // KilometrageReprise.
            ChangeKilometrageRepriseSiNecessaire(demande, ref result);

            if (estArgus)
            {
                GereFlagPeutCoterPrevar(demande, result);
            }
            else
            {
                GereFlagPeutCoterCYSATIX(demande, result);
            }

            GereFlagDoitSaisirInfoReprise(demande, result);
            // Must follow GereFlagDoitSaisirInfoReprise, because it reads the
            // DoitSaisirInformationsReprise flag that call has just written.
            SupprimerEngagementRepriseSiNeccessaire(demande);
        }

        /// <summary>
        /// Unlike ConserveMontantRepriseDeCotationPrevar, it does not check
        /// EstCotationPrevarValide. It only needs a response and a concession or management-company
        /// buy-back type.
        /// </summary>
        public void ChargeMetadonneeMontantRepriseCotationPrevar(IDemande demande, PropertyChangerResult result)
        {
            // With no response nothing is written, so metadata from a previous state is left as it
            // was.
            if (demande.Tarif.EngagementDeReprise.ReponseCotation == null)
            {
                return;
            }

            // Any other buy-back type also leaves the metadata untouched.
            if (!ReferentielRepository.TypesEngagementRepriseRepository.EstRepriseConcessionnaire(demande.Tarif.TypeEngagementReprise) &&
                !ReferentielRepository.TypesEngagementRepriseRepository.EstRepriseSocieteGestion(demande.Tarif.TypeEngagementReprise))
            {
                return;
            }

            // The as double? conversions yield null when a response value is not a double, and a
            // null HT amount then goes into the TTC conversion.
            var montantRepriseDeCotationHTBrut = demande.Tarif.EngagementDeReprise.ReponseCotation.ValeurFutureBruteHT as double?;
            var montantRepriseDeCotationAvecOptionHT = demande.Tarif.EngagementDeReprise.ReponseCotation.ValeurFutureAvecOptionHT as double?;

            // UTILISE POUR LES CAS CONCESSIONNAIRE.
            var montantRepriseDeValeurFuturePersoPartenaireHT = demande.Tarif.EngagementDeReprise.ReponseCotation.ValeurFuturePersoPartenaireHT as double?;
            // Both the partner and the management-company values are stored whatever the buy-back
            // type; ChangeMontantRepriseAvecMontantRepriseCotationPrevar and the Argus bounds pick
            // the one that matches the type.
            var montantRepriseDeValeurFuturePersoPartenaireTTC = TaxeCalculateur.GetMontantTTCWithTvaLoyer(montantRepriseDeValeurFuturePersoPartenaireHT);

            // UTILISE POUR LES CAS SOCIETE DE GESTION.
            var montantRepriseDeValeurFuturePersoSocieteGestionHT = demande.Tarif.EngagementDeReprise.ReponseCotation.ValeurFuturePersoSocieteGestionHT as double?;
            var montantRepriseDeValeurFuturePersoSocieteGestionTTC = TaxeCalculateur.GetMontantTTCWithTvaLoyer(montantRepriseDeValeurFuturePersoSocieteGestionHT);

            var montantRepriseDeCotationAvecOptionTTC = TaxeCalculateur.GetMontantTTCWithTvaLoyer(montantRepriseDeCotationAvecOptionHT);
            var montantRepriseDeCotationHTBrutTTC = TaxeCalculateur.GetMontantTTCWithTvaLoyer(montantRepriseDeCotationHTBrut);

            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.MontantRepriseDeValeurFuturePersoSocieteGestionHT, demande, montantRepriseDeValeurFuturePersoSocieteGestionHT);
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.MontantRepriseDeValeurFuturePersoSocieteGestionTtc, demande, montantRepriseDeValeurFuturePersoSocieteGestionTTC);

            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.MontantRepriseDeValeurFuturesPersoPartenaireHT, demande, montantRepriseDeValeurFuturePersoPartenaireHT);
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.MontantRepriseDeValeurFuturesPersoPartenaireTtc, demande, montantRepriseDeValeurFuturePersoPartenaireTTC);

            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.MontantRepriseDeValeurFutureAvecOptionHT, demande, montantRepriseDeCotationAvecOptionHT);
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.MontantRepriseDeValeurFutureAvecOptionTtc, demande, montantRepriseDeCotationAvecOptionTTC);
            // The valuation body and method are copied alongside the amounts, so the metadata
            // describes the same response.
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.OrganismeCotation, demande, demande.Tarif.EngagementDeReprise.ReponseCotation.OrganismeCotation);
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.MethodeCotation, demande, demande.Tarif.EngagementDeReprise.ReponseCotation.MethodeCotation);
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.MontantRepriseDeValeurFutureBruteHT, demande, montantRepriseDeCotationHTBrut);
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.MontantRepriseDeValeurFutureBruteTtc, demande, montantRepriseDeCotationHTBrutTTC);
        }

        /// <summary>
        /// Derives the HT and TTC buy-back rates from the current Tarif.MontantRepriseTTC and
        /// MontantRepriseHT against the purchase price, rounds both and stores them. Callers run it
        /// after changing those amounts, so the rates follow the amounts.
        /// </summary>
        private void CalculTauxReprise(IDemande demande, PropertyChangerResult result)
        {
            double? tauxRepriseTTC;
            double? tauxRepriseHT;
            TauxCalculateur.CalculTauxParRapportMontantPrixAchat(demande, demande.Tarif.MontantRepriseTTC, demande.Tarif.MontantRepriseHT, out tauxRepriseTTC, out tauxRepriseHT);
            tauxRepriseTTC = Arrondisseur.ArrondisParDefaut(tauxRepriseTTC);
            tauxRepriseHT = Arrondisseur.ArrondisParDefaut(tauxRepriseHT);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TauxRepriseHT, demande, tauxRepriseHT);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TauxRepriseTTC, demande, tauxRepriseTTC);
        }

        /// <summary>
        /// Recomputes the buy-back mileage only in response to a change already recorded in this
        /// result. It then realigns the lower bound of the first over-mileage band with that
        /// mileage.
        /// </summary>
        private void ChangeKilometrageRepriseSiNecessaire(IDemande demande, ref PropertyChangerResult result)
        {
            // Only changes to projected mileage, desired duration or tariff duration can move the
            // buy-back mileage, so any other change returns early and leaves the bands alone.
            if (!result.ContainsPropertyChange(d => d.Tarif.EngagementDeReprise.KilometragePrevisionnel) &&
                !result.ContainsPropertyChange(d => d.DureeSouhaitee) && !result.ContainsPropertyChange(d => d.Tarif.Duree))
            {
                return;
            }

            // Can be 0 when no periodicity is set and null when no projected mileage is set;
            // either is written as is.
            var kilometrageReprise = GetKilometrageReprise(demande);

            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.EngagementDeReprise.KilometrageReprise, demande, kilometrageReprise);
            // A direct write outside the result: the first band's minimum follows the new mileage.
            SetBorneMiniListDepassementKilometrage(demande);
        }

        /// <summary>
        /// Sets the buy-back amount from the CYSATIX valuation. The TTC amount is always written,
        /// capped when a maximum exists. The HT amount, the reference amounts, the stored CYSATIX
        /// amount and the rates are written only when the valuation is valid.
        /// </summary>
        private void ChangeMontantRepriseAvecMontantRepriseCotationCYSATIX(IDemande demande, PropertyChangerResult result)
        {
            var montantRepriseAvecMontantRepriseCotationALDTTC = demande.MetaDonneesEngagementReprise.MontantRepriseDeCotationALDTTC;

            // The cap applies only when a positive maximum rate exists and both amounts are known.
            // A null TauxRepriseMaximum does not compare as greater than 0, so it means no cap.
            if (demande.MetaDonneesEngagementReprise.TauxRepriseMaximum > 0 &&
                demande.MetaDonneesEngagementReprise.MontantRepriseTTCMaximum.HasValue &&
                montantRepriseAvecMontantRepriseCotationALDTTC.HasValue)
            {
                // Example: a maximum of 12000 TTC and a valuation of 13000 TTC give 12000; a
                // valuation of 11000 stays 11000.
                if (demande.MetaDonneesEngagementReprise.MontantRepriseTTCMaximum.Value < montantRepriseAvecMontantRepriseCotationALDTTC.Value)
                {
                    montantRepriseAvecMontantRepriseCotationALDTTC = demande.MetaDonneesEngagementReprise.MontantRepriseTTCMaximum.Value;
                }
            }

            // Written before the validity check. With an invalid valuation,
            // Tarif.MontantRepriseTTC still changes while MontantRepriseHT keeps its previous
            // value.
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.MontantRepriseTTC, demande, montantRepriseAvecMontantRepriseCotationALDTTC);

            // Validity is taken from the Prevar flag when the model is Argus, even though this
            // method handles the CYSATIX amount.
            if (demande.Bien.Modele.EstModeleArgus)
            {
                if (!(demande.EstCotationPrevarValide ?? false))
                {
                    return;
                }
            }
            else
            {
                if (!(demande.EstCotationCYSATIXValide ?? false))
                {
                    return;
                }
            }

            // The HT amount is derived back from the capped TTC, so a capped TTC also gives a
            // capped HT.
            var montantRepriseAvecMontantRepriseCotationALDHT = TaxeCalculateur.GetMontantHTWithTvaLoyer(montantRepriseAvecMontantRepriseCotationALDTTC);

            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.MontantRepriseHT, demande, montantRepriseAvecMontantRepriseCotationALDHT);
            // The reference amounts are what MinoreValeurRepriseSiNecessaire later restores into
            // Tarif, so they hold the capped valuation amount.
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.MontantRepriseDeReferenceTTC, demande, montantRepriseAvecMontantRepriseCotationALDTTC);
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.MontantRepriseDeReferenceHT, demande, montantRepriseAvecMontantRepriseCotationALDHT);
            // Stored in HT; GereFlagPeutCoterCYSATIX compares the rounded Tarif.MontantRepriseHT
            // against this value.
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.EngagementDeReprise.MontantRepriseCYSATIX, demande, montantRepriseAvecMontantRepriseCotationALDHT);
            // Rates are recomputed from the amounts just written.
            CalculTauxReprise(demande, result);
        }

        /// <summary>
        /// The source amount depends on the buy-back type: the management-company value for a
        /// management-company buy-back, and otherwise the partner value. The same maximum cap and
        /// validity rule as the CYSATIX path then apply.
        /// </summary>
        private void ChangeMontantRepriseAvecMontantRepriseCotationPrevar(IDemande demande, PropertyChangerResult result)
        {
            // A management-company buy-back uses the management-company TTC value; every other
            // type, concession included, uses the partner TTC value.
            var montantRepriseAvecMontantRepriseCotationPrevarTTC = ReferentielRepository.TypesEngagementRepriseRepository.EstRepriseSocieteGestion(demande.Tarif.TypeEngagementReprise)
                ? demande.MetaDonneesEngagementReprise.MontantRepriseDeValeurFuturePersoSocieteGestionTtc
                : demande.MetaDonneesEngagementReprise.MontantRepriseDeValeurFuturesPersoPartenaireTtc;

            if (demande.MetaDonneesEngagementReprise.TauxRepriseMaximum > 0 &&
                demande.MetaDonneesEngagementReprise.MontantRepriseTTCMaximum.HasValue &&
                montantRepriseAvecMontantRepriseCotationPrevarTTC.HasValue)
            {
                if (demande.MetaDonneesEngagementReprise.MontantRepriseTTCMaximum.Value < montantRepriseAvecMontantRepriseCotationPrevarTTC.Value)
                {
                    montantRepriseAvecMontantRepriseCotationPrevarTTC = demande.MetaDonneesEngagementReprise.MontantRepriseTTCMaximum.Value;
                }
            }

            // Written even for an invalid valuation; only the HT and reference values below wait
            // for EstCotationPrevarValide.
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.MontantRepriseTTC, demande, montantRepriseAvecMontantRepriseCotationPrevarTTC);

            if (!(demande.EstCotationPrevarValide ?? false))
            {
                return;
            }

            var montantRepriseAvecMontantRepriseCotationPrevarHT = TaxeCalculateur.GetMontantHTWithTvaLoyer(montantRepriseAvecMontantRepriseCotationPrevarTTC);

            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.MontantRepriseHT, demande, montantRepriseAvecMontantRepriseCotationPrevarHT);
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.MontantRepriseDeReferenceTTC, demande, montantRepriseAvecMontantRepriseCotationPrevarTTC);
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.MontantRepriseDeReferenceHT, demande, montantRepriseAvecMontantRepriseCotationPrevarHT);
            // The stored HT amount that GereFlagPeutCoterPrevar rounds and compares with
            // Tarif.MontantRepriseHT when no response overrides it.
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.EngagementDeReprise.MontantReprisePrevar, demande, montantRepriseAvecMontantRepriseCotationPrevarHT);
            CalculTauxReprise(demande, result);
        }

        /// <summary>
        /// Unlike the Prevar loader, this one writes on every call: with no response, both metadata
        /// amounts are set to null.
        /// </summary>
        private void ChargeMetadonneeMontantRepriseCotationCYSATIX(IDemande demande, PropertyChangerResult result)
        {
            double? montantRepriseDeCotationALDHT = null;
            double? montantRepriseDeCotationALDTTC = null;

            if (demande.Tarif.EngagementDeReprise.ReponseCotation != null)
            {
                // Only the partner HT future value is used here, and its TTC is derived from it
                // rather than read from the response.
                montantRepriseDeCotationALDHT = demande.Tarif.EngagementDeReprise.ReponseCotation.ValeurFuturePersoPartenaireHT as double?;
                montantRepriseDeCotationALDTTC = TaxeCalculateur.GetMontantTTCWithTvaLoyer(montantRepriseDeCotationALDHT);
            }

            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.MontantRepriseDeCotationALDHT, demande, montantRepriseDeCotationALDHT);
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.MontantRepriseDeCotationALDTTC, demande, montantRepriseDeCotationALDTTC);
        }  

        /// <summary>
        /// Keeps the CYSATIX amounts only for a valid valuation. Otherwise they are cleared so an
        /// invalid valuation cannot feed the bounds.
        /// </summary>
        private void ConserveMontantRepriseDeCotationCYSATIX(IDemande demande, PropertyChangerResult result)
        {
            // A null EstCotationCYSATIXValide counts as invalid.
            if (demande.EstCotationCYSATIXValide ?? false)
            {
                result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.MontantRepriseDeCotationALDHT, demande, demande.Tarif.EngagementDeReprise.ReponseCotation.ValeurFuturePersoPartenaireHT);
                // Reads MontantRepriseDeCotationALDHT back from the metadata, so it depends on the
                // previous line having stored the new HT value first.
                result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.MontantRepriseDeCotationALDTTC, demande, TaxeCalculateur.GetMontantTTCWithTvaLoyer(demande.MetaDonneesEngagementReprise.MontantRepriseDeCotationALDHT));
            }
            else
            {
                result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.MontantRepriseDeCotationALDHT, demande, null);
                result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.MontantRepriseDeCotationALDTTC, demande, null);
            }
        }

        private void ConserveMontantRepriseDeCotationPrevar(IDemande demande, PropertyChangerResult result)
        {
            // A null EstCotationPrevarValide counts as invalid and clears everything.
            if (demande.EstCotationPrevarValide ?? false)
            { 
                // With a valid valuation but another buy-back type, the method returns without
                // writing, so earlier metadata stays.
                if (!ReferentielRepository.TypesEngagementRepriseRepository.EstRepriseSocieteGestion(demande.Tarif.TypeEngagementReprise) &&
                    !ReferentielRepository.TypesEngagementRepriseRepository.EstRepriseConcessionnaire(demande.Tarif.TypeEngagementReprise))
                {
                    return;
                }

                result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.MontantRepriseDeValeurFuturePersoSocieteGestionHT, demande, demande.Tarif.EngagementDeReprise.ReponseCotation.ValeurFuturePersoSocieteGestionHT);
                // The TTC is derived from the HT written just above. Lines further down overwrite
                // these two TTC values with the response's own TTC fields, so the response values
                // are the ones kept.
                result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.MontantRepriseDeValeurFuturePersoSocieteGestionTtc, demande, TaxeCalculateur.GetMontantTTCWithTvaLoyer(demande.MetaDonneesEngagementReprise.MontantRepriseDeValeurFuturePersoSocieteGestionHT));
                result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.MontantRepriseDeValeurFuturesPersoPartenaireHT, demande, demande.Tarif.EngagementDeReprise.ReponseCotation.ValeurFuturePersoPartenaireHT);
                result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.MontantRepriseDeValeurFuturesPersoPartenaireTtc, demande, TaxeCalculateur.GetMontantTTCWithTvaLoyer(demande.MetaDonneesEngagementReprise.MontantRepriseDeValeurFuturesPersoPartenaireHT));
                // The archive and old TTC values come straight from the response, with no HT
                // counterpart.
                result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.MontantRepriseDeCotationArchiveTTC, demande, demande.Tarif.EngagementDeReprise.ReponseCotation.ValeurTTCArchive);
                result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.MontantRepriseDeCotationOldTTC, demande, demande.Tarif.EngagementDeReprise.ReponseCotation.ValeurTTCOld);
                result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.MontantRepriseDeValeurFutureBruteTtc, demande, demande.Tarif.EngagementDeReprise.ReponseCotation.ValeurFutureBruteTTC);
                result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.MontantRepriseDeValeurFutureAvecOptionHT, demande, demande.Tarif.EngagementDeReprise.ReponseCotation.ValeurFutureAvecOptionHT);
                result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.MontantRepriseDeValeurFutureAvecOptionTtc, demande, demande.Tarif.EngagementDeReprise.ReponseCotation.ValeurFutureAvecOptionTTC);
                result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.MontantRepriseDeValeurFuturePersoSocieteGestionTtc, demande, demande.Tarif.EngagementDeReprise.ReponseCotation.ValeurFuturePersoSocieteGestionTTC);
                result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.MontantRepriseDeValeurFuturesPersoPartenaireTtc, demande, demande.Tarif.EngagementDeReprise.ReponseCotation.ValeurFuturePersoPartenaireTTC);
                result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.OrganismeCotation, demande, demande.Tarif.EngagementDeReprise.ReponseCotation.OrganismeCotation);
                result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.MethodeCotation, demande, demande.Tarif.EngagementDeReprise.ReponseCotation.MethodeCotation);
            }
            else
            {
                // Every field set in the valid branch is nulled here, so an invalid valuation
                // leaves no amount for the bounds to read.
                result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.MontantRepriseDeValeurFuturesPersoPartenaireHT, demande, null);
                result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.MontantRepriseDeValeurFuturesPersoPartenaireTtc, demande, null);
                result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.MontantRepriseDeValeurFuturePersoSocieteGestionHT, demande, null);
                result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.MontantRepriseDeValeurFuturePersoSocieteGestionTtc, demande, null);
                result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.MontantRepriseDeCotationOldTTC, demande, null);
                result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.MontantRepriseDeCotationArchiveTTC, demande, null);
                result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.MontantRepriseDeValeurFutureBruteTtc, demande, null);
                result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.MontantRepriseDeValeurFutureAvecOptionHT, demande, null);
                result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.MontantRepriseDeValeurFutureAvecOptionTtc, demande, null);
                result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.MontantRepriseDeValeurFuturePersoSocieteGestionTtc, demande, null);
                result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.MontantRepriseDeValeurFuturesPersoPartenaireTtc, demande, null);
                result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.OrganismeCotation, demande, null);
                result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.MethodeCotation, demande, null);
            }
        }

        /// <summary>
        /// Sets the minoration rate to 100 directly on the metadata when exactly one applicable
        /// prestation of a maintenance family exists and it is not selected. With zero or several
        /// such prestations, or a selected one, the rate is left as it is; this method never writes
        /// any value but 100.
        /// </summary>
        private static void DefinirTauxMinoration(IDemande demande)
        {
            var prestations = demande.MetaDonneesPolitiquePrestation.EtatEnCours.Where(pe => pe.EstApplicable && pe.Metadata.ContientUnePrestationDeFamilleMaintenance).ToList();
            if (prestations.Count != 1)
            {
                return;
            }

            // The null check covers a null entry in EtatEnCours, and EstSelectionnee must be
            // exactly false.
            var prestation = prestations[0];
            if (prestation != null && prestation.EstSelectionnee == false)
            {
                demande.MetaDonneesEngagementReprise.TauxMinoration = 100.0;
            }
        }

        /// <summary>
        /// Computes the maximum from the depreciation tables and the minimum from a parameter. For
        /// the maximum, it looks up the depreciation rate at contract end, then adds tolerances or
        /// lifts the rate to 100. It applies that rate to the purchase price, rebuilt to an
        /// undepreciated price for a used vehicle, then rounds and stores the HT amount, the TTC
        /// amount and the rate. Each pair is cleared when it cannot be computed.
        /// </summary>
        private void DeterminerBorneDeRepriseCYSATIX(IDemande demande, PropertyChangerResult result)
        {
            var ageBienEnFinDeContrait = GetAgeBienEnFinDeContrait(demande);

            var montantRepriseTTCMaximum = default(double?);

            // Without a positive TTC price or any duration, or with an end-of-contract age of 0,
            // the three maximum values are cleared; the minimum below is still handled.
            if (!PeuxCalculerTauxRepriseMax(demande) || ageBienEnFinDeContrait == 0)
            {
                result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.TauxRepriseMaximum, demande, null);
                result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.MontantRepriseTTCMaximum, demande, null);
                result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.MontantRepriseHTMaximum, demande, null);
            }
            else
            {
                // Can be null when the age falls beyond every table entry; the products that
                // follow are then null as well.
                var tauxDecoteAppliquable = GetTauxDecote(ageBienEnFinDeContrait, demande);

                // Each of these four conditions sets the rate to 100, so for a new, non-framed
                // vehicle the maximum equals the full HT purchase price.
                if (ReferentielRepository.TypesEngagementRepriseRepository.EstRepriseSocieteGestion(demande.Tarif.TypeEngagementReprise) ||
                    ReferentielRepository.SocietesGestion.EstPRS(demande.MetaDonneesSocieteGestion.SocieteGestion) ||
                    ReferentielRepository.ProvenanceContainer.EstWeb(demande.Tarif.Provenance) ||
                    ReferentielRepository.ProvenanceContainer.EstWebVendeur(demande.Tarif.Provenance))
                {
                    // on n'applique pas de taux de decote maximum dans les cas suivants : 
                    // -> le cas d'une reprise avec engagement de société de gestion,
                    // -> société de gestion PRS,
                    // -> l'offre est saisie par le web ou web vendeur.
                    tauxDecoteAppliquable = 100;
                }
                else
                {
                    // règles de saisie default :
                    // on applique les tolérances VR.
                    // ces tolérances sont :
                    // - renseigner la valeur de reprise avec le taux DecoteMax + TauxPlafonnementVR
                    if (demande.Utilisateur.IsActif_TarificationExpert)
                    {
                        // Expert users get the agency tolerance added; if the parameter is absent,
                        // the rate is left unchanged.
                        if (ReferentielRepository.ParametreContainer.TauxPlafonnementVRAgence.TryGetValue(out double tauxPlafonnementVrAgence))
                        {
                            tauxDecoteAppliquable = tauxDecoteAppliquable + tauxPlafonnementVrAgence;
                        }
                    }
                    else if (!demande.MetaDonneesEngagementReprise.DoitEncadrerMontantDeReprise &&
                              ReferentielRepository.ParametreContainer.TauxPlafonnementVRApporteur.TryGetValue(out double tauxPlafonnementVRApporteur))
                    {
                        // Other users get the contributor tolerance only when framing is off and
                        // the parameter exists. Example: a table rate of 50 plus a tolerance of 5
                        // gives 55.
                        tauxDecoteAppliquable = tauxDecoteAppliquable + tauxPlafonnementVRApporteur;
                    }
                }

                // For concession buy-backs, the one concession code compared case-insensitively
                // below gets 4 extra points, capped at 100. A null rate counts as 0 there, so it
                // becomes 4.
                if (ReferentielRepository.TypesEngagementRepriseRepository.EstRepriseConcessionnaire(demande.Tarif.TypeEngagementReprise))
                {
                    var tauxDecoteActuel = tauxDecoteAppliquable;

                    if (string.Equals("T002409602", ((TiersCGA)demande.Apporteur).CodeConcession, StringComparison.InvariantCultureIgnoreCase))
                    {
                        var tauxDecotePrivilegie = Math.Min(tauxDecoteActuel.GetValueOrDefault() + 4, 100);
                        // The usual and the increased rates are logged at Info level for that
                        // code.
                        _logger.Info(m => m("Taux de décote privilégié pour apporteur '{0}': taux habituel={1} / taux privilégié={2}.", "T002409602", tauxDecoteActuel, tauxDecotePrivilegie));
                        tauxDecoteAppliquable = tauxDecotePrivilegie;
                    }
                }

                // Calcul du montant maximum de reprise.
                double? montantPrixAvecTauxDecoteApplique = null;
                // For a used vehicle, the HT price is divided by the depreciation at the vehicle's
                // current age to rebuild an undepreciated price, then the end-of-contract rate is
                // applied. Example: a price of 15000 and a current rate of 75 give 15000 / 0.75 =
                // 20000, and a rate of 55 then gives 20000 * 55 / 100 = 11000.
                if (ReferentielRepository.EtatsVehicule.EstOccassion(demande.Bien.EtatVehicule))
                {
                    var tauxDecoteAppliqueEnOccasion = GetTauxDecote(demande.Bien.AgeBien, demande);
                    var valeurTauxDecoteEnOccasion = tauxDecoteAppliqueEnOccasion / 100;
                    var montantPrixAchatTempHTEnOccasion = demande.Bien.MontantPrixAchatHT / valeurTauxDecoteEnOccasion;
                    var valeurImpacteeParTauxSelonDecoteEnOccasion = montantPrixAchatTempHTEnOccasion * tauxDecoteAppliquable;
                    montantPrixAvecTauxDecoteApplique = valeurImpacteeParTauxSelonDecoteEnOccasion / 100;
                }
                else if (demande.MetaDonneesEngagementReprise.DoitEncadrerMontantDeReprise)
                {
                    // For a framed new vehicle, the maximum is the partner HT valuation amount
                    // loaded in the metadata, and the rate computed above is not used.
                    montantPrixAvecTauxDecoteApplique = demande.MetaDonneesEngagementReprise.MontantRepriseDeCotationALDHT;
                }
                else
                {
                    // Otherwise the rate applies to the HT price: a price of 20000 at a rate of 55
                    // gives 11000.
                    var valeurImpacteeParTauxSelonDecote = demande.Bien.MontantPrixAchatHT * tauxDecoteAppliquable;
                    montantPrixAvecTauxDecoteApplique = valeurImpacteeParTauxSelonDecote / 100;
                }

                // The stored maximum rate is recomputed from the final amount against the HT
                // purchase price, so on the used and framed paths it follows the amount rather
                // than the table rate.
                tauxDecoteAppliquable = TauxCalculateur.GetTaux(montantPrixAvecTauxDecoteApplique, demande.Bien.MontantPrixAchatHT);

                // The TTC is derived from the unrounded HT amount, before the HT itself is rounded
                // on the next line.
                montantRepriseTTCMaximum = Arrondisseur.ArrondisParDefaut(TaxeCalculateur.GetMontantTTCWithTvaLoyer(montantPrixAvecTauxDecoteApplique));

                montantPrixAvecTauxDecoteApplique = Arrondisseur.ArrondisParDefaut(montantPrixAvecTauxDecoteApplique);

                // The single | evaluates both calls, so the TTC and HT maximums are both written;
                // the rate is written and traced only when either call returns true.
                if (result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.MontantRepriseTTCMaximum, demande, montantRepriseTTCMaximum) |
                    result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.MontantRepriseHTMaximum, demande, montantPrixAvecTauxDecoteApplique))
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.TauxRepriseMaximum, demande, tauxDecoteAppliquable);
                    _logger.Trace(m => m(string.Format("Taux de reprise maximum: {0}% soit {1} € TTC", demande.MetaDonneesEngagementReprise.TauxRepriseMaximum, montantRepriseTTCMaximum)));
                }
            }

            // The minimum is a parameter percentage of the HT purchase price, independent of the
            // maximum. Example: a price of 15000 at 20 gives 3000 HT, then its TTC. With no
            // parameter, the three minimum values are cleared.
            if (ReferentielRepository.ParametreContainer.TauxMinimumMontantOptionAchatEnLOAEtLLDAvecReprise.TryGetValue(out double tauxMinium))
            {
                var montantPrixAvecTauxMinimumApplique = Arrondisseur.ArrondisParDefaut(demande.Bien.MontantPrixAchatHT * tauxMinium / 100);
                var montantRepriseTTCMinimum = Arrondisseur.ArrondisParDefaut(TaxeCalculateur.GetMontantTTCWithTvaLoyer(montantPrixAvecTauxMinimumApplique));

                if (result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.MontantRepriseTTCMinimum, demande, montantRepriseTTCMinimum) |
                    result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.MontantRepriseHTMinimum, demande, montantPrixAvecTauxMinimumApplique))
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.TauxRepriseMinimum, demande, tauxMinium);
                    _logger.Trace(m => m(string.Format("Taux de reprise minimum: {0}% soit {1} € TTC", demande.MetaDonneesEngagementReprise.TauxRepriseMinimum, montantRepriseTTCMinimum)));
                }
            }
            else
            {
                result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.TauxRepriseMinimum, demande, null);
                result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.MontantRepriseTTCMinimum, demande, null);
                result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.MontantRepriseHTMinimum, demande, null);
            }
        }

        /// <summary>
        /// Argus counterpart of the CYSATIX bounds. Here the maximum starts from the valuation's future
        /// value rather than from the depreciation tables. The tolerance rate is added on top of
        /// that value.
        /// </summary>
        private void DeterminerBorneDeRepriseArgus(IDemande demande, PropertyChangerResult result)
        {
            var ageBienEnFinDeContrait = GetAgeBienEnFinDeContrait(demande);

            // Both type checks are taken once. A buy-back that is neither type leaves the rate
            // null and, without framing, no maximum.
            var isRepriseConcessionnaire = ReferentielRepository.TypesEngagementRepriseRepository.EstRepriseConcessionnaire(demande.Tarif.TypeEngagementReprise);
            var isRepriseSocieteGestion = ReferentielRepository.TypesEngagementRepriseRepository.EstRepriseSocieteGestion(demande.Tarif.TypeEngagementReprise);

            // The same clearing rule as the CYSATIX bounds: no positive price, no duration, or an
            // end-of-contract age of 0.
            if (!PeuxCalculerTauxRepriseMax(demande) || ageBienEnFinDeContrait == 0)
            {
                result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.TauxRepriseMaximum, demande, null);
                result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.MontantRepriseTTCMaximum, demande, null);
                result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.MontantRepriseHTMaximum, demande, null);
            }
            else
            {
                // Starts null; only concession and management-company buy-backs get a tolerance
                // rate.
                var tauxDecoteAppliquable = default(double?);

                if (isRepriseConcessionnaire)
                {
                    tauxDecoteAppliquable = CalculerTauxDecoteIntermediaireRepriseConcession(demande);
                }
                else if (isRepriseSocieteGestion)
                {
                    // May return null, which gives no maximum, or 0, which makes the maximum equal
                    // to the future value itself.
                    tauxDecoteAppliquable = CalculerTauxDecoteIntermediaireRepriseSocieteGestion(demande);
                }

                var montantPrixAvecTauxDecoteApplique = default(double?);
                var montantRepriseTTCMaximum = default(double?);

                // Despite the TTC in their names, these locals hold the HT future values from the
                // metadata; the TTC maximum is derived from them below.
                var montantReprisePrevarSelonPartenaireTTC = demande.MetaDonneesEngagementReprise.MontantRepriseDeValeurFuturesPersoPartenaireHT;
                var montantPrevarReprisePrevarSelonSocieteGestionTTC = demande.MetaDonneesEngagementReprise.MontantRepriseDeValeurFuturePersoSocieteGestionHT;

                // When framed, the maximum is exactly the future value for the buy-back type, with
                // no tolerance added.
                if (demande.MetaDonneesEngagementReprise.DoitEncadrerMontantDeReprise)
                {
                    if (isRepriseConcessionnaire)
                    {
                        montantPrixAvecTauxDecoteApplique = montantReprisePrevarSelonPartenaireTTC;
                        montantRepriseTTCMaximum = Arrondisseur.ArrondisParDefaut(TaxeCalculateur.GetMontantTTCWithTvaLoyer(montantPrixAvecTauxDecoteApplique));
                    }
                    else if (isRepriseSocieteGestion)
                    {
                        montantPrixAvecTauxDecoteApplique = montantPrevarReprisePrevarSelonSocieteGestionTTC;
                        montantRepriseTTCMaximum = Arrondisseur.ArrondisParDefaut(TaxeCalculateur.GetMontantTTCWithTvaLoyer(montantPrixAvecTauxDecoteApplique));
                    }

                    // The rate is recomputed from the chosen amount against the HT purchase price;
                    // with neither type, the amount here is null.
                    tauxDecoteAppliquable = TauxCalculateur.GetTaux(montantPrixAvecTauxDecoteApplique, demande.Bien.MontantPrixAchatHT);
                }
                else if (tauxDecoteAppliquable.HasValue)
                {
                    if (isRepriseConcessionnaire)
                    {
                        // The tolerance is added on top of the future value: 10000 HT at a rate of
                        // 5 gives 10000 + 500 = 10500 HT, then its rounded TTC.
                        var valeurImpacteeParTauxSelonDecote = montantReprisePrevarSelonPartenaireTTC * tauxDecoteAppliquable / 100;
                        montantPrixAvecTauxDecoteApplique = montantReprisePrevarSelonPartenaireTTC + valeurImpacteeParTauxSelonDecote;
                        montantRepriseTTCMaximum = Arrondisseur.ArrondisParDefaut(TaxeCalculateur.GetMontantTTCWithTvaLoyer(montantPrixAvecTauxDecoteApplique));
                    }
                    else if (isRepriseSocieteGestion)
                    {
                        var valeurImpacteeParTauxSelonDecote = montantPrevarReprisePrevarSelonSocieteGestionTTC * tauxDecoteAppliquable / 100;
                        montantPrixAvecTauxDecoteApplique = montantPrevarReprisePrevarSelonSocieteGestionTTC + valeurImpacteeParTauxSelonDecote;
                        montantRepriseTTCMaximum = Arrondisseur.ArrondisParDefaut(TaxeCalculateur.GetMontantTTCWithTvaLoyer(montantPrixAvecTauxDecoteApplique));
                    }

                    tauxDecoteAppliquable = TauxCalculateur.GetTaux(montantPrixAvecTauxDecoteApplique, demande.Bien.MontantPrixAchatHT);
                }

                // Unlike the CYSATIX bounds, the HT maximum is stored without rounding; both
                // writes still run because of the single |.
                if (result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.MontantRepriseTTCMaximum, demande, montantRepriseTTCMaximum) |
                    result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.MontantRepriseHTMaximum, demande, montantPrixAvecTauxDecoteApplique))
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.TauxRepriseMaximum, demande, tauxDecoteAppliquable);
                    _logger.Trace(m => m(string.Format("Taux de reprise maximum: {0}% soit {1} € TTC", demande.MetaDonneesEngagementReprise.TauxRepriseMaximum, montantRepriseTTCMaximum)));
                }
            }

            // The minimum is computed exactly as in the CYSATIX bounds.
            if (ReferentielRepository.ParametreContainer.TauxMinimumMontantOptionAchatEnLOAEtLLDAvecReprise.TryGetValue(out double tauxMinium))
            {
                var montantPrixAvecTauxMinimumApplique = Arrondisseur.ArrondisParDefaut((demande.Bien.MontantPrixAchatHT * tauxMinium) / 100);
                var montantRepriseTTCMinimum = Arrondisseur.ArrondisParDefaut(TaxeCalculateur.GetMontantTTCWithTvaLoyer(montantPrixAvecTauxMinimumApplique));

                if (result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.MontantRepriseTTCMinimum, demande, montantRepriseTTCMinimum) |
                    result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.MontantRepriseHTMinimum, demande, montantPrixAvecTauxMinimumApplique))
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.TauxRepriseMinimum, demande, tauxMinium);
                    _logger.Trace(m => m(string.Format("Taux de reprise minimum: {0}% soit {1} € TTC", demande.MetaDonneesEngagementReprise.TauxRepriseMinimum, montantRepriseTTCMinimum)));
                }
            }
            else
            {
                result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.TauxRepriseMinimum, demande, null);
                result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.MontantRepriseTTCMinimum, demande, null);
                result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.MontantRepriseHTMinimum, demande, null);
            }
        }

        /// <summary>
        /// Chooses the tolerance rate for a concession buy-back on the Argus path, in priority
        /// order: expert user, then three brand codes, then the user's group tolerance, then a
        /// contributor parameter. Each missing parameter is logged as a warning and replaced by a
        /// fixed fallback. The result may then be lowered to the balloon-credit cap, and a quote
        /// with an ADA management service overrides everything.
        /// </summary>
        private double CalculerTauxDecoteIntermediaireRepriseConcession(IDemande demande)
        {
            var tauxDecoteIntermediaireRepriseConcession = default(double);

            // Null when the user has no concession or the concession has no group; it is only used
            // in the last branch.
            var tauxToleranceVRDuGroupe = demande.Utilisateur.Concession?.GroupeGrre?.TauxToleranceVR;

            if (demande.Utilisateur.IsActif_TarificationExpert)
            {
                // TryGetValue writes into the same variable, so a failed lookup is followed by an
                // explicit fallback.
                if (!ReferentielRepository.ParametreContainer.TauxPlafonnementVRArgusAgence.TryGetValue(out tauxDecoteIntermediaireRepriseConcession))
                {
                    _logger.Warn("Paramètre " + ReferentielRepository.ParametreContainer.TauxPlafonnementVRArgusAgence.Code + " introuvable");
                    tauxDecoteIntermediaireRepriseConcession = 1000;
                }
            }
            else if (demande.Bien.Marque != null && demande.Bien.Marque.Code.Equals("TLA"))
            {
                // Reached only by non-expert users whose brand Code matches exactly, a
                // case-sensitive comparison made only when a brand is set.
                if (!ReferentielRepository.ParametreContainer.TauxPlafonnementVRTesla.TryGetValue(out tauxDecoteIntermediaireRepriseConcession))
                {
                    _logger.Warn("Paramètre " + ReferentielRepository.ParametreContainer.TauxPlafonnementVRTesla.Code + " introuvable");
                    tauxDecoteIntermediaireRepriseConcession = 300;
                }
            }
            else if (demande.Bien.Marque != null && demande.Bien.Marque.Code.Equals("POR"))
            {
                if (!ReferentielRepository.ParametreContainer.TauxPlafonnementVRPorsche.TryGetValue(out tauxDecoteIntermediaireRepriseConcession))
                {
                    _logger.Warn("Paramètre " + ReferentielRepository.ParametreContainer.TauxPlafonnementVRPorsche.Code + " introuvable");
                    tauxDecoteIntermediaireRepriseConcession = 100;
                }
            }
            else if (demande.Bien.Marque != null && demande.Bien.Marque.Code.Equals("SMA"))
            {
                if (!ReferentielRepository.ParametreContainer.TauxPlafonnementVRSmart.TryGetValue(out tauxDecoteIntermediaireRepriseConcession))
                {
                    _logger.Warn("Paramètre " + ReferentielRepository.ParametreContainer.TauxPlafonnementVRSmart.Code + " introuvable");
                    tauxDecoteIntermediaireRepriseConcession = 10;
                }
            }
            else
            {
                if (tauxToleranceVRDuGroupe.HasValue)
                {
                    // The group tolerance wins over the contributor parameter when the user's
                    // group defines one.
                    tauxDecoteIntermediaireRepriseConcession = tauxToleranceVRDuGroupe.Value;
                }
                else if (!ReferentielRepository.ParametreContainer.TauxPlafonnementVRArgusApporteur.TryGetValue(out tauxDecoteIntermediaireRepriseConcession))
                {
                    _logger.Warn("Paramètre " + ReferentielRepository.ParametreContainer.TauxPlafonnementVRArgusApporteur.Code + " introuvable");
                    tauxDecoteIntermediaireRepriseConcession = 50;
                }
            }

            if (ReferentielRepository.ParametreContainer.TauxPlafonnementCreditBallon.TryGetValue(out double tauxPlafonnementCreditBallon))
            {
                // The balloon-credit cap replaces the rate only when it is lower and the
                // activation parameter reads false. With the cap parameter missing, this step is
                // skipped.
                if (tauxPlafonnementCreditBallon < tauxDecoteIntermediaireRepriseConcession && !ReferentielRepository.ParametreContainer.GetParametreValueAsBoolean(ReferentielRepository.ParametreContainer.ActivationCreditBallon, true))
                {
                    tauxDecoteIntermediaireRepriseConcession = tauxPlafonnementCreditBallon;
                }
            }

            var categorieAffaire = demande.GetCategorieAffaire();
            // Checked last, so the ADA case ignores every rate and cap above and returns
            // GetTauxDecoteReezocar for the business category.
            if (demande.AUnServiceDeGestionADA())
            {
                return demande.GetTauxDecoteReezocar(categorieAffaire);
            }

            return tauxDecoteIntermediaireRepriseConcession;
        }

        /// <summary>
        /// Tolerance rate for a management-company buy-back. The ADA case comes first. Then it
        /// returns null when neither feature flag applies. Otherwise it returns null for one brand
        /// code, the parsed agency parameter for agency users with the agency flag, and 0 for
        /// everyone else.
        /// </summary>
        private double? CalculerTauxDecoteIntermediaireRepriseSocieteGestion(IDemande demande)
        {
            // True only when the agency feature is active and the user is an agency user.
            var utilisateurAgenceToleranceValeurRepriseSocieteGestionAactivation = ReferentielRepository.ParametreContainer.EstFonctionnaliteActive(FonctionnaliteActiveeParBooleen.ToleranceValeurRepriseSocieteGestionAgence) && demande.Utilisateur.IsUtilisateurAgence();
            var categorieAffaire = demande.GetCategorieAffaire();
            if (demande.AUnServiceDeGestionADA())
            {
                return demande.GetTauxDecoteReezocar(categorieAffaire);
            }
            // Framing is always off for a management-company buy-back, so null here leaves the
            // Argus maximum null.
            if (!ReferentielRepository.ParametreContainer.EstFonctionnaliteActive(FonctionnaliteActiveeParBooleen.ToleranceValeurRepriseSocieteGestion) && !utilisateurAgenceToleranceValeurRepriseSocieteGestionAactivation)
            {
                return null;
            }

            double? tauxDecoteIntermediaireRepriseSocieteGestion;

            if (demande.Bien.Marque != null && demande.Bien.Marque.Code.Equals("TLA"))
            {
                tauxDecoteIntermediaireRepriseSocieteGestion = null;
            }
            else if (utilisateurAgenceToleranceValeurRepriseSocieteGestionAactivation)
            {
                double tauxPlafonnementVRAgenceHT;
                // The parameter value is parsed with the current culture; a failed parse is logged
                // and gives 0.
                if (double.TryParse(ReferentielRepository.ParametreContainer.TauxPlafonnementVRAgenceLA11.Value, out tauxPlafonnementVRAgenceHT))
                {
                    tauxDecoteIntermediaireRepriseSocieteGestion = tauxPlafonnementVRAgenceHT;
                }
                else
                {
                    _logger.Warn("Paramètre " + ReferentielRepository.ParametreContainer.TauxPlafonnementVRAgenceLA11.Code + " introuvable");
                    tauxDecoteIntermediaireRepriseSocieteGestion = 0;
                }
            }
            else
            {
                // A rate of 0 keeps a maximum equal to the future value, whereas null gives none.
                tauxDecoteIntermediaireRepriseSocieteGestion = 0;
            }

            return tauxDecoteIntermediaireRepriseSocieteGestion;
        }

        /// <summary>
        /// Only concession buy-backs can be framed. For a new vehicle the user's new-vehicle
        /// setting decides, for a used one the used-vehicle setting decides, and any other vehicle
        /// state gives false. Every other buy-back type is forced to false, which the bounds rely
        /// on.
        /// </summary>
        private void GereFlagDoitEncadrerMontantDeReprise(IDemande demande, PropertyChangerResult result)
        {
            if (ReferentielRepository.TypesEngagementRepriseRepository.EstRepriseConcessionnaire(demande.Tarif.TypeEngagementReprise))
            {
                var doitEncadrerMontantDeReprise = false;

                if (ReferentielRepository.EtatsVehicule.EstNeuf(demande.Bien.EtatVehicule))
                {
                    doitEncadrerMontantDeReprise = demande.Utilisateur.IsActif_EncadrementMontantRepriseEnNeuf;
                }
                else if (ReferentielRepository.EtatsVehicule.EstOccassion(demande.Bien.EtatVehicule))
                {
                    doitEncadrerMontantDeReprise = demande.Utilisateur.IsActif_EncadrementMontantRepriseEnOccasion;
                }
                result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.DoitEncadrerMontantDeReprise, demande, doitEncadrerMontantDeReprise);
            }
            else
            {
                result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.DoitEncadrerMontantDeReprise, demande, false);
            }
        }

        /// <summary>
        /// Buy-back input is required unless all three conditions hold: no maintenance prestation
        /// is selected, the type is a no-buy-back type, and EstAtoutMaintenance is false for the
        /// commercial product.
        /// </summary>
        private void GereFlagDoitSaisirInfoReprise(IDemande demande, PropertyChangerResult result)
        {
            var peutFaireEngagementReprise = true;

            if (!(demande.MetaDonneesPolitiquePrestation.ASelectionnerPrestationMaintenance) &&
                ReferentielRepository.TypesEngagementRepriseRepository.EstSansReprise(demande.Tarif.TypeEngagementReprise) &&
                !ReferentielRepository.ProduitCommercialRepository.EstAtoutMaintenance(demande.Tarif.ProduitCommercial))
            {
                peutFaireEngagementReprise = false;
            }

            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.DoitSaisirInformationsReprise, demande, peutFaireEngagementReprise);
            // The projected mileage field is always shown, whatever the outcome above.
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.DoitAfficherKilometragePrevisionnel, demande, true);
        }

        /// <summary>
        /// Decides whether a new CYSATIX valuation may be requested. A missing duration or an
        /// unreferenced model always blocks it.
        /// </summary>
        private void GereFlagPeutCoterCYSATIX(IDemande demande, PropertyChangerResult result)
        {
            // True for the two management-company lease financing types. Only these can turn the
            // flag back on when the amount matches the valuation but not its minored value.
            var estLocationMaintenanceModel = ReferentielRepository.TypesFinancement.EstLocationOptionAchatEngagementRepriseSocieteGestion(demande.Tarif.TypeFinancement) ||
                                              ReferentielRepository.TypesFinancement.EstLocationOptionAchatEngagementRepriseSocieteGestionTousLoyersIdentiques(demande.Tarif.TypeFinancement);

            // The checks run in order, and the first one that decides writes the flag and returns.
            if (demande.DureeSouhaitee == null || 0 == demande.DureeSouhaitee)
            {
                result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.PeutCoterCYSATIX, demande, false);
                return;
            }

            if (!demande.Bien.AModeleReferentiel)
            {
                result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.PeutCoterCYSATIX, demande, false);
                return;
            }

            // Both sides are rounded the same way before the equality test below.
            var montantRepriseArrondiParDefaut = Arrondisseur.ArrondisParDefaut(demande.Tarif.MontantRepriseHT);
            var montantPrixAchatHTArrondiParDefaut = Arrondisseur.ArrondisParDefaut(demande.Tarif.EngagementDeReprise.MontantRepriseCYSATIX);

            if (demande.EstCotationCYSATIXValide ?? false)
            {
                // This applies only with a valid valuation that has bands or a CYSATIX response,
                // and a buy-back amount equal to the stored valuation amount; otherwise the
                // mileage checks further down decide.
                if (demande.Tarif.EngagementDeReprise.ListDepassementKilometrage.Count > 0 || demande.Tarif.ACotationCYSATIX)
                {
                    if (demande.Tarif.MontantRepriseHT != null)
                    {
                        if (montantRepriseArrondiParDefaut == montantPrixAchatHTArrondiParDefaut)
                        {
                            // A null TauxMinoration yields a factor of 1. Example: a valuation of
                            // 10000 and a rate of 90 give 9000, which differs from 10000, so the
                            // lease types get true; at a rate of 100 the amounts match and the
                            // flag is false.
                            var montantPrixAchatHTArrondiParDefautAvecTauxMinoration = Arrondisseur.ArrondisParDefaut(demande.Tarif.EngagementDeReprise.MontantRepriseCYSATIX * ((demande.MetaDonneesEngagementReprise.TauxMinoration / 100) ?? 1));

                            if (estLocationMaintenanceModel && montantRepriseArrondiParDefaut != montantPrixAchatHTArrondiParDefautAvecTauxMinoration)
                            {
                                result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.PeutCoterCYSATIX, demande, true);
                                return;
                            }

                            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.PeutCoterCYSATIX, demande, false);
                            return;
                        }
                    }
                }
            }

            // A projected mileage of zero blocks valuation, while a null projected mileage passes
            // this check.
            if (demande.Tarif.EngagementDeReprise.KilometragePrevisionnel == 0)
            {
                result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.PeutCoterCYSATIX, demande, false);
                return;
            }

            if (demande.Tarif.EngagementDeReprise.KilometrageReprise == null)
            {
                result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.PeutCoterCYSATIX, demande, false);
                return;
            }

            // For a management-company buy-back, the buy-back mileage may not exceed the model's
            // technical maximum; a null maximum makes the comparison false and does not block.
            if (ReferentielRepository.TypesEngagementRepriseRepository.EstRepriseSocieteGestion(demande.Tarif.TypeEngagementReprise) && demande.Tarif.EngagementDeReprise.KilometrageReprise > demande.Bien.Modele.KilometrageTechniqueMaximumAutorise)
            {
                result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.PeutCoterCYSATIX, demande, false);
                return;
            }

            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.PeutCoterCYSATIX, demande, true);
        }

        /// <summary>
        /// Same structure as the CYSATIX flag, with extra preconditions: a purchase price, mileage
        /// limits from parameters and the model, and a usage type.
        /// </summary>
        private void GereFlagPeutCoterPrevar(IDemande demande, PropertyChangerResult result)
        {
            var estLocationMaintenanceModel = ReferentielRepository.TypesFinancement.EstLocationOptionAchatEngagementRepriseSocieteGestion(demande.Tarif.TypeFinancement) ||
                                              ReferentielRepository.TypesFinancement.EstLocationOptionAchatEngagementRepriseSocieteGestionTousLoyersIdentiques(demande.Tarif.TypeFinancement);

            var estLocationMaintenanceConcession = ReferentielRepository.TypesFinancement.EstLocationOptionAchatEngagementRepriseConcessionnaire(demande.Tarif.TypeFinancement) ||
                                                   ReferentielRepository.TypesFinancement.EstLocationOptionAchatEngagementRepriseConcessionnaireTousLoyersIdentiques(demande.Tarif.TypeFinancement);

            if (demande.DureeSouhaitee == null || 0 == demande.DureeSouhaitee)
            {
                result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.PeutCoterPrevar, demande, false);
                return;
            }

            // A zero or missing TTC purchase price blocks valuation.
            if (demande.Bien.MontantPrixAchatTTC == 0 || demande.Bien.MontantPrixAchatTTC == null)
            {
                result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.PeutCoterPrevar, demande, false);
                return;
            }

            if (!demande.Bien.AModeleReferentiel)
            {
                result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.PeutCoterPrevar, demande, false);
                return;
            }

            var modele = demande.Bien.ModeleComplet;
            // The mileage limits are checked only when the full model defines a technical maximum.
            if (modele?.KilometrageTechniqueMaximumAutorise != null)
            {
                var modeleKm = demande.Bien.ModeleComplet.KilometrageTechniqueMaximumAutorise.Value;
                var intMaxCompteur = 0;
                var intMaxAnnuel = 0;

                // A parameter that fails to parse leaves its limit at 0, so any positive projected
                // mileage or counter then blocks valuation.
                int.TryParse(ReferentielRepository.ParametreContainer.KilometrageMaximumCompteur.Value, out intMaxCompteur);
                int.TryParse(ReferentielRepository.ParametreContainer.KilometrageMaximumAnnuel.Value, out intMaxAnnuel);

                if (demande.Tarif.EngagementDeReprise.KilometragePrevisionnel > intMaxAnnuel ||
                    demande.Bien.KilometrageCompteur > intMaxCompteur)
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.PeutCoterPrevar, demande, false);
                    return;
                }

                // Example: a counter of 30000 plus a buy-back mileage of 150000, against a model
                // maximum of 180000, gives 180000, which reaches the maximum and blocks.
                if (demande.Tarif.EngagementDeReprise.KilometrageReprise != null &&
                    demande.Tarif.EngagementDeReprise.KilometrageReprise.Value + demande.Bien.KilometrageCompteur >= modeleKm)
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.PeutCoterPrevar, demande, false);
                    return;
                }
            }

            var montantRepriseArrondiParDefaut = Arrondisseur.ArrondisParDefaut(demande.Tarif.MontantRepriseHT);
            var montantPrixAchatHTArrondiParDefaut = Arrondisseur.ArrondisParDefaut(demande.Tarif.EngagementDeReprise.MontantReprisePrevar);

            // With a response, the comparison value for the two lease families becomes the raw
            // future value from the response, in place of the rounded stored Prevar amount.
            if (demande.Tarif.EngagementDeReprise.ReponseCotation != null)
            {
                if (estLocationMaintenanceConcession)
                {
                    montantPrixAchatHTArrondiParDefaut = demande.Tarif.EngagementDeReprise.ReponseCotation.ValeurFuturePersoPartenaireHT;
                }
                else if (estLocationMaintenanceModel)
                {
                    montantPrixAchatHTArrondiParDefaut = demande.Tarif.EngagementDeReprise.ReponseCotation.ValeurFuturePersoSocieteGestionHT;
                }
            }

            if (demande.EstCotationPrevarValide ?? false)
            {
                if (demande.Tarif.EngagementDeReprise.ListDepassementKilometrage.Count > 0 || demande.Tarif.ACotationPrevar)
                {
                    if (demande.Tarif.MontantRepriseHT != null)
                    {
                        if (montantRepriseArrondiParDefaut == montantPrixAchatHTArrondiParDefaut)
                        {
                            // The factor is 1 unless a minoration rate is set; a rate of 90 gives
                            // 0.9.
                            var tauxMinoration = 1.0;

                            if (demande.MetaDonneesEngagementReprise.TauxMinoration != null)
                            {
                                tauxMinoration = demande.MetaDonneesEngagementReprise.TauxMinoration.Value / 100;
                            }

                            var montantPrixAchatHTArrondiParDefautAvecTauxMinoration = Arrondisseur.ArrondisParDefaut(montantPrixAchatHTArrondiParDefaut * tauxMinoration);

                            // Unlike the CYSATIX flag, this comparison applies to every financing
                            // type: a minored amount that differs from the current one gives true,
                            // and an equal one gives false.
                            if (montantRepriseArrondiParDefaut != montantPrixAchatHTArrondiParDefautAvecTauxMinoration)
                            {
                                result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.PeutCoterPrevar, demande, true);
                                return;
                            }

                            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.PeutCoterPrevar, demande, false);
                            return;
                        }
                    }
                }
            }

            if (demande.Tarif.EngagementDeReprise.KilometragePrevisionnel == 0)
            {
                result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.PeutCoterPrevar, demande, false);
                return;
            }

            if (demande.Tarif.EngagementDeReprise.KilometrageReprise == null)
            {
                result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.PeutCoterPrevar, demande, false);
                return;
            }

            // A missing usage type blocks valuation.
            if (demande.Bien.TypeUsage == null)
            {
                result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.PeutCoterPrevar, demande, false);
                return;
            }

            if (ReferentielRepository.TypesEngagementRepriseRepository.EstRepriseSocieteGestion(demande.Tarif.TypeEngagementReprise) && demande.Tarif.EngagementDeReprise.KilometrageReprise > demande.Bien.Modele.KilometrageTechniqueMaximumAutorise)
            {
                result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.PeutCoterPrevar, demande, false);
                return;
            }

            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.PeutCoterPrevar, demande, true);
        }

        /// <summary>
        /// The vehicle's age at contract end: its current age plus the tariff duration, or the
        /// desired duration when the tariff has none, or plus nothing. Example: an age of 12 and a
        /// duration of 36 give 48.
        /// </summary>
        private int GetAgeBienEnFinDeContrait(IDemande demande)
        {
            var ageBienEnFinDeContrait = demande.Bien.AgeBien;
            var dureeContrat = 0;
            if (demande.Tarif.Duree.HasValue)
            {
                dureeContrat = demande.Tarif.Duree.Value;
            }
            else if (demande.DureeSouhaitee.HasValue)
            {
                dureeContrat = demande.DureeSouhaitee.Value;
            }

            ageBienEnFinDeContrait = ageBienEnFinDeContrait + dureeContrat;
            return ageBienEnFinDeContrait;
        }

        /// <summary>
        /// Spreads the yearly projected mileage over the contract duration. Example: 15000 a year,
        /// on a periodicity with 12 periods a year and a duration of 36, gives 15000 / 12 * 36 =
        /// 45000.
        /// </summary>
        private int? GetKilometrageReprise(IDemande demande)
        {
            // No periodicity gives 0, while a missing projected mileage gives null; the can-value
            // flags block on a null mileage but not on 0.
            if (demande.MetaDonneesPolitiquePrix.Periodicite == null)
            {
                return 0;
            }

            var nombrePeriodesPourUneAnnee = ReferentielRepository.Periodicites.GetNombrePeriodePourFaireUneAnnee(demande.MetaDonneesPolitiquePrix.Periodicite);
            // Here the desired duration is preferred over the tariff duration, the reverse of
            // GetAgeBienEnFinDeContrait.
            var duree = demande.DureeSouhaitee ?? demande.Tarif.Duree ?? 0;

            int? kilometrageReprise = null;

            if (demande.Tarif.EngagementDeReprise.KilometragePrevisionnel != null)
            {
                var kilometrageRepriseExact = (double)demande.Tarif.EngagementDeReprise.KilometragePrevisionnel / nombrePeriodesPourUneAnnee * duree;
                // Rounded to whole units with Arrondis before the Int32 conversion.
                kilometrageReprise = Convert.ToInt32(Arrondisseur.Arrondis(kilometrageRepriseExact, 0));
            }

            return kilometrageReprise;
        }

        /// <summary>
        /// Returns the depreciation rate at a given age from the market tables. An exact Duree
        /// match wins; otherwise the value is interpolated from the entry before the age and the
        /// first entry beyond it. The result is null when the age is beyond every entry.
        /// </summary>
        private double? GetTauxDecote(int ageBienFinContrat, IDemande demande)
        {
            double? tauxDecoteAppliquable = default(double?);

            var modeleSelectionne = demande.Marche;
            var marqueSelectionnee = demande.Bien.Marque;

            List<DepreciationReferentielValeur> depreciationReferentielValeurs;

            // The brand-specific market table comes first; the general market table is used only
            // when the brand table is missing or empty.
            var depreciationsMarque = ReferentielRepository.DepreciationsMarcheMarque.GetAll(modeleSelectionne, marqueSelectionnee);
            if (!depreciationsMarque.IsNullOrEmpty())
            {
                depreciationReferentielValeurs = depreciationsMarque.Select(dm => new DepreciationReferentielValeur { Duree = dm.Duree, Value = dm.Value }).ToList();
            }
            else
            {
                // A null general table is treated as empty, which leaves the rate null.
                depreciationReferentielValeurs = (ReferentielRepository.DepreciationsMarche.GetAll(modeleSelectionne) ?? new List<IDepreciationMarche>()).Select(dm => new DepreciationReferentielValeur { Duree = dm.Duree, Value = dm.Value }).ToList();
            }

            // An exact match needs a non-null Duree equal to the age and a non-null value.
            var depreciationReferentielValeurExacte = depreciationReferentielValeurs
                                                       .FirstOrDefault(d => d.Duree.HasValue && ageBienFinContrat == d.Duree.Value);

            if (depreciationReferentielValeurExacte != null && depreciationReferentielValeurExacte.Value.HasValue)
            {
                tauxDecoteAppliquable = depreciationReferentielValeurExacte.Value.Value;
            }
            else
            {
                // Before the first entry, interpolation starts from 100 at age zero, with the
                // cursor being the full age.
                double tauxROI = 100;
                int curseurMois = ageBienFinContrat;
                // Entries are scanned in the order returned, without sorting here; an entry with a
                // null Duree matches neither comparison and is passed over.
                for (int i = 0; i < depreciationReferentielValeurs.Count; i++)
                {
                    DepreciationReferentielValeur depreciationReferentielValeur = depreciationReferentielValeurs[i];
                    if (ageBienFinContrat > depreciationReferentielValeur.Duree)
                    {
                        continue;
                    }

                    if (ageBienFinContrat < depreciationReferentielValeur.Duree)
                    {
                        var valeurBorneMax = depreciationReferentielValeur.Value ?? 0;

                        // Between two entries, the start point is the previous entry's value and
                        // the cursor is the age past that entry's Duree. Example: entries 12→85
                        // and 24→75 at age 18 give a start of 85 and a cursor of 6.
                        if (i != 0)
                        {
                            tauxROI = depreciationReferentielValeurs[i - 1].Value ?? 0;
                            curseurMois = ageBienFinContrat - (depreciationReferentielValeurs[i - 1].Duree ?? 0);
                        }

                        // The step per unit is the gap divided by 12, whatever the distance
                        // between entries: (85 - 75) / 12 ≈ 0.833, so 85 - 0.833 * 6 = 80. Before
                        // a first entry of 12→85, age 6 gives 100 - (15 / 12) * 6 = 92.5.
                        var deltaAnnuel = tauxROI - valeurBorneMax;
                        var deltaApproximatif = deltaAnnuel / 12;
                        tauxDecoteAppliquable = (tauxROI - (deltaApproximatif * curseurMois));
                        break;
                    }
                }
            }

            return tauxDecoteAppliquable;
        }

        /// <summary>
        /// Resets the minoration to 100 and puts the reference amounts back into Tarif. It returns
        /// true if any of the three writes changed a value, which tells the caller to recompute the
        /// rates.
        /// </summary>
        private bool MinoreValeurRepriseSiNecessaire(IDemande demande, PropertyChangerResult result)
        {
            var aChange = false;
            var montantRepriseDeReferenceHT = demande.MetaDonneesEngagementReprise.MontantRepriseDeReferenceHT;
            var montantRepriseDeReferenceTTC = demande.MetaDonneesEngagementReprise.MontantRepriseDeReferenceTTC;
            // The |= operator keeps evaluating each write, so all three run even after the first
            // change.
            aChange |= result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.TauxMinoration, demande, 100.0);
            aChange |= result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.MontantRepriseTTC, demande, montantRepriseDeReferenceTTC); // Montant de reprise qu'il y aurait eu sans minoration
            aChange |= result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.MontantRepriseHT, demande, montantRepriseDeReferenceHT); // Montant de reprise qu'il y aurait eu sans minoration
            return aChange;
        }

        /// <summary>
        /// The maximum needs a positive TTC price and at least one duration; a null price makes the
        /// comparison false.
        /// </summary>
        private bool PeuxCalculerTauxRepriseMax(IDemande demande)
        {
            return demande.Bien.MontantPrixAchatTTC > 0 && (demande.Tarif.Duree.HasValue || demande.DureeSouhaitee.HasValue);
        }

        /// <summary>
        /// Aligns the first over-mileage band's minimum with the buy-back mileage, adding the
        /// counter for a used vehicle. Example: a counter of 30000 and a buy-back mileage of 45000
        /// give 75000. With no bands, nothing is done.
        /// </summary>
        private void SetBorneMiniListDepassementKilometrage(IDemande demande)
        {
            if (demande.Tarif.EngagementDeReprise.ListDepassementKilometrage.Count == 0)
            {
                return;
            }

            int kmReprise;
            if (ReferentielRepository.EtatsVehicule.EstOccassion(demande.Bien.EtatVehicule))
            {
                kmReprise = demande.Bien.KilometrageCompteur + (demande.Tarif.EngagementDeReprise.KilometrageReprise ?? 0);
            }
            else
            {
                kmReprise = demande.Tarif.EngagementDeReprise.KilometrageReprise ?? 0;
            }

            // The direct assignment is skipped when the value already matches.
            if (demande.Tarif.EngagementDeReprise.ListDepassementKilometrage[0].DepassementKmMin == kmReprise)
            {
                return;
            }

            demande.Tarif.EngagementDeReprise.ListDepassementKilometrage[0].DepassementKmMin = kmReprise;
        }

        /// <summary>
        /// Rebuilds the over-mileage bands from the CYSATIX response. Only bands with a positive
        /// adjustment are kept, and the index counts only the kept bands. The buy-back mileage
        /// comes from the contractual mileage in the request.
        /// </summary>
        private void SetEngagementReprise(IDemande demande)
        {
            // index counts only kept bands, so the kept bands are numbered 0, 1, 2 without gaps.
            var index = 0;	
            // Without a CYSATIX response, the bands and the mileage are left as they were.
            if (demande.Tarif.ACotationCYSATIX)	
            {	
                demande.Tarif.EngagementDeReprise.ListDepassementKilometrage.Clear();	

                // Null adjustments are dropped and the rest are sorted by ascending minimum before
                // numbering.
                demande.Tarif.EngagementDeReprise.ReponseCotation.ListAjustement	
                    .Where(a => a != null)	
                    .OrderBy(a => a.DepassementKmMin)	
                    .ToList()	
                    .ForEach((reponseCotationAjustement) =>	
                    {	
                        //Lorsque la cotation est réalisé avec une date de mise en circulation les valeurs kilometriques ne sont pas cumulé	
                        //donc ne pas faire le calcul	
                        var depassementKmMin = reponseCotationAjustement.DepassementKmMin;	

                        // index stays 0 until a band is kept, so for a used vehicle the counter
                        // ends up added to the minimum of the first kept band only. Example: a
                        // counter of 30000 and a band minimum of 15000 give 45000.
                        if (index == 0 && ReferentielRepository.EtatsVehicule.EstOccassion(demande.Bien.EtatVehicule))	
                        {	
                            depassementKmMin += demande.Bien.KilometrageCompteur;	
                        }	

                        // Bands with a zero or negative adjustment are discarded.
                        if (reponseCotationAjustement.AjustementDepreciationHt > 0)	
                            {	
                                demande.Tarif.EngagementDeReprise.ListDepassementKilometrage	
                                        .Add(new DepassementKilometrageLocal(ReferentielRepository, demande, TaxeCalculateur)	
                                                 {	
                                                     ValeurDepassementHt = reponseCotationAjustement.AjustementDepreciationHt,	
                                                     DepassementKmMax = reponseCotationAjustement.DepassementKmMax,	
                                                     DepassementKmMin = depassementKmMin,	
                                                     Index = index++	
                                                 });	
                            }
                    });

                // The buy-back mileage is replaced by the contractual mileage from the response's
                // input data.
                demande.Tarif.EngagementDeReprise.ReponseCotation.DonneesEntrees.KilometrageContractuel.TryCast(out int kilContractuel);	
                demande.Tarif.EngagementDeReprise.KilometrageReprise = kilContractuel;	
            }
        }

        private void SetEngagementReprisePrevar(IDemande demande)
        {
            var index = 0;
            // A type without buy-back empties the bands and stops; the mileage is not touched.
            if (!ReferentielRepository.TypesEngagementRepriseRepository.EstAvecReprise(demande.Tarif.TypeEngagementReprise))
            {
                demande.Tarif.EngagementDeReprise.ListDepassementKilometrage.Clear();
                return;
            }

            // Without a Prevar response or an adjustment list, the existing bands and mileage
            // stay.
            if (!demande.Tarif.ACotationPrevar || demande.Tarif.EngagementDeReprise.ReponseCotation.ListAjustement == null)
            {
                return;
            }

            // Unlike the CYSATIX path, the minimums are kept as in the response, with no counter
            // added. Select increments index while ToList runs, so the kept bands are numbered in
            // order.
            var reponseCotationAjustementList = demande.Tarif.EngagementDeReprise.ReponseCotation.ListAjustement.Where(a => a != null).OrderBy(a => a.DepassementKmMin).ToList().ToList()
                                                       .Where(x => x.AjustementDepreciationHt > 0)
                                                       .Select(x =>
                                                        {
                                                             return new DepassementKilometrageLocal(ReferentielRepository, demande, TaxeCalculateur)
                                                             {
                                                                 ValeurDepassementHt = x.AjustementDepreciationHt,
                                                                 DepassementKmMax = x.DepassementKmMax,
                                                                 DepassementKmMin = x.DepassementKmMin,
                                                                 Index = index++
                                                             };
                                                         }).ToList();

            // The bands are replaced only when at least one is kept.
            if (reponseCotationAjustementList.Count > 0)
            {
                demande.Tarif.EngagementDeReprise.ListDepassementKilometrage.Clear();
                reponseCotationAjustementList.ForEach(demande.Tarif.EngagementDeReprise.ListDepassementKilometrage.Add);
            }
            else
            {
                // With no kept band, the exception is created, caught and logged at Error level
                // with the tariff identifier. The previous bands stay and processing goes on.
                try
                {
                    throw new Exception(string.Format(CultureInfo.InvariantCulture, "Engagement de reprise corrompu {0}", demande.Tarif.Identifiants.Id));
                }
                catch (Exception ex)
                {
                    _logger.Error(ex);
                }
            }

            // Assigne le KilometrageContractuel et le KilometrageCompteur depuis la cotation.
            demande.Tarif.EngagementDeReprise.ReponseCotation.DonneesEntrees.KilometrageContractuel.TryCast(out int kilContractuel);
            demande.Tarif.EngagementDeReprise.ReponseCotation.DonneesEntrees.KilometrageCompteur.TryCast(out int kilCompteur);
            // Runs even when no band was kept.
            demande.Tarif.EngagementDeReprise.KilometrageReprise = kilContractuel;
        }

        /// <summary>
        /// Empties the commitment when DoitSaisirInformationsReprise is false. The mileage, bands,
        /// both stored valuation amounts, type and response are reset by direct assignment, and the
        /// commitment's financial product is copied from the tariff.
        /// </summary>
        private static void SupprimerEngagementRepriseSiNeccessaire(IDemande demande)
        {
            if (demande.MetaDonneesEngagementReprise.DoitSaisirInformationsReprise)
            {
                return;
            }

            demande.Tarif.EngagementDeReprise.KilometrageReprise = null;
            demande.Tarif.EngagementDeReprise.ListDepassementKilometrage.Clear();
            demande.Tarif.EngagementDeReprise.MontantRepriseCYSATIX = null;
            demande.Tarif.EngagementDeReprise.MontantReprisePrevar = null;
            demande.Tarif.EngagementDeReprise.ProduitFinancier = demande.Tarif.ProduitFinancier;
            demande.Tarif.EngagementDeReprise.TypeEngagementReprise = null;
            demande.Tarif.EngagementDeReprise.ReponseCotation = null;
        }

        /// <summary>
        /// A neutral pair of duration and depreciation value, so the brand and general market
        /// tables go through the same lookup in GetTauxDecote.
        /// </summary>
        [DebuggerDisplay("DepreciationReferentielValeur[Duree={Duree} / Value={Value}]")]
        private class DepreciationReferentielValeur
        {
            public int? Duree { get; set; }

            public double? Value { get; set; }
        }
    }
}
