/*
 * Recomputes the service amounts and flags kept in a request's service-policy metadata, and
 * records each property it rewrites in a PropertyChangerResult. Each private method returns a bool
 * that tells the caller whether it applied an update.
 * MiseAJourPolitiquePrestationEnCoursSiNecessaire picks the policy in force, which may be a forced
 * one, and rebuilds the current service state. MiseAJourMontantPrestationSiNecessaire then writes
 * per-state, per-period and global amounts onto that state.
 * MiseAJourMontantsAssuranceDePersonnePourTAEASiNecessaire reads those per-state amounts back to
 * build person-insurance figures, so it only sees fresh values after the amount method has run.
 * The senior flags come from the age bands of the selected states.
 */
using System.Collections.Generic;
using System.Linq;
using Pribenia.Telefi.Bo.PolPresta;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects;
using Common.Logging;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrestation
{
    public partial class PilotePolitiquePrestation
    {
        /// <summary>Mise à jour du Flag de sélection des prestations assurance de personne senior pour Contractant si nécessaire</summary>
        /// <param name="demande"></param>
        /// <param name="metaDonneesManipulateur"></param>
        /// <param name="result"></param>
        /// <returns>indication que mise à jour effectuée</returns>
        private bool MiseAJourFlagsSelectionPrestationAssuranceDePersonneSeniorSiNecessaire
             (IDemande demande, IMetaDonneesPolitiquePrestationManipulateur metaDonneesManipulateur,
              PropertyChangerResult result)
        {
            // Stays false unless at least one of the three role flags below is rewritten. The
            // blocks are independent, so several flags can change in one call.
            var returnValue = false;

            // A role's senior flag is recomputed only while services are to be selected for that
            // role; otherwise its stored value is left as it is, even if it is true.
            if (demande.MetaDonneesPolitiquePrestation.ASelectionnerPrestationPourContractant)
            {
                // True when any selected state applies to the contracting party and its chosen
                // age-band code is an automatic senior band. An empty state list gives false.
                var apourContractantSeniorAuto = demande.MetaDonneesPolitiquePrestation.EtatEnCours.Any(
                    p => p.EstSelectionnee
                         && ReferentielRepository.TypesApplicationPrestation.EstContractant(
                                p.Metadata.TypeApplicationPrestation)
                         && ReferentielRepository.TranchesAgesPrestationADP.EstTrancheSeniorAuto(
                                p.TranchesAge.ValeurSelectionnee.Code));
                // Writing and recording only on a real difference keeps the result free of
                // property changes that alter nothing.
                if (apourContractantSeniorAuto
                    != metaDonneesManipulateur
                           .ASelectionnerPrestationAssuranceDePersonneSeniorPourContractant)
                {
                    metaDonneesManipulateur
                           .ASelectionnerPrestationAssuranceDePersonneSeniorPourContractant =
                        apourContractantSeniorAuto;

                    result
                        .AddPropertyChange(d => d.MetaDonneesPolitiquePrestation
                            .ASelectionnerPrestationAssuranceDePersonneSeniorPourContractant);
                    returnValue = true;
                }
            }

            // Same rule as for the contracting party, applied to the co-contracting party and its
            // own flag.
            if (demande.MetaDonneesPolitiquePrestation.ASelectionnerPrestationPourCoContractant)
            {
                var apourCoContractantSeniorAuto = demande.MetaDonneesPolitiquePrestation.EtatEnCours.Any(
                    p => p.EstSelectionnee
                         && ReferentielRepository.TypesApplicationPrestation.EstCoContractant(
                                p.Metadata.TypeApplicationPrestation)
                         && ReferentielRepository.TranchesAgesPrestationADP.EstTrancheSeniorAuto(
                                p.TranchesAge.ValeurSelectionnee.Code));
                if (apourCoContractantSeniorAuto
                    != metaDonneesManipulateur
                          .ASelectionnerPrestationAssuranceDePersonneSeniorPourCoContractant)
                {
                    metaDonneesManipulateur
                          .ASelectionnerPrestationAssuranceDePersonneSeniorPourCoContractant =
                        apourCoContractantSeniorAuto;

                    result
                        .AddPropertyChange(d => d.MetaDonneesPolitiquePrestation
                            .ASelectionnerPrestationAssuranceDePersonneSeniorPourCoContractant);
                    returnValue = true;
                }
            }

            // Same rule again, for the guarantor role.
            if (demande.MetaDonneesPolitiquePrestation.ASelectionnerPrestationPourCaution)
            {
                var apourCautionSeniorAuto = demande.MetaDonneesPolitiquePrestation.EtatEnCours.Any(
                    p => p.EstSelectionnee
                         && ReferentielRepository.TypesApplicationPrestation.EstCaution(
                                p.Metadata.TypeApplicationPrestation)
                         && ReferentielRepository.TranchesAgesPrestationADP.EstTrancheSeniorAuto(
                                p.TranchesAge.ValeurSelectionnee.Code));
                if (apourCautionSeniorAuto
                    != metaDonneesManipulateur
                           .ASelectionnerPrestationAssuranceDePersonneSeniorPourCaution)
                {
                    metaDonneesManipulateur
                           .ASelectionnerPrestationAssuranceDePersonneSeniorPourCaution =
                        apourCautionSeniorAuto;

                    result
                        .AddPropertyChange(d => d.MetaDonneesPolitiquePrestation
                            .ASelectionnerPrestationAssuranceDePersonneSeniorPourCaution);
                    returnValue = true;
                }
            }

            // True if any of the three senior flags was rewritten in this call.
            return returnValue;
        }

        /// <summary>Mise à jour du montant prestation si nécessaire</summary>
        /// <param name="demande"></param>
        /// <param name="metaDonneesManipulateur"></param>
        /// <param name="result"></param>
        /// <returns>indication que mise à jour effectuée</returns>
        private bool MiseAJourMontantPrestationSiNecessaire
             (IDemande demande, IMetaDonneesPolitiquePrestationManipulateur metaDonneesManipulateur,
              PropertyChangerResult result)
        {
            // Without a policy in progress nothing is computed, and the stored amounts keep their
            // previous values.
            if (!demande.MetaDonneesPolitiquePrestation.APolitiquePrestationEnCours)
            {
                return false;
            }

            // maintenance a ajouter hors voiture dans le montant ristourne par périodes
            var montantPrestationRistournePeriodeHT = 0.0;

            // montants liés aux spécificités mensuelles
            var montantPrestationMensuelleTTC = 0.0;
            var montantPrestationMensuelleHT = 0.0;

            // ------------------------------------------------------------------------------
            // calcul des montants associés à chaque prestation, maintenance et assurance
            // ------------------------------------------------------------------------------

            var demandeEtat = demande.MetaDonneesPolitiquePrestation.EtatEnCours;
            // Maps each state, including optional-service states, to its computed amounts. A state
            // missing from the map counts as having no amount and is zeroed below.
            var montantPrestationsEtatsParEtatPrestationEnCours = PrestationMontantCalculateur.GetMontantPrestations(
                demande);

            // montant Prestations pour la demande (somme)
            foreach (var demandePrestationEtat in demandeEtat)
            {
                // Null and unselected states are skipped. Their stored amounts are not touched,
                // and they add nothing to the per-period totals.
                if (demandePrestationEtat != null &&
                    demandePrestationEtat.EstSelectionnee)
                {
                    // Montant sans/avec prestation alternative HT, TTC, avec ou sans prestations optionnelles
                    if (montantPrestationsEtatsParEtatPrestationEnCours.ContainsKey(demandePrestationEtat))
                    {
                        // A selected state takes the amount that includes its optional services,
                        // and this is the figure later summed into the per-period totals.
                        var montantPrestationEtat =
                            montantPrestationsEtatsParEtatPrestationEnCours[demandePrestationEtat];
                        demandePrestationEtat.MontantPrestationTTC =
                            montantPrestationEtat.MontantAvecPrestationOptionnelleTTC;
                        demandePrestationEtat.MontantPrestationHT =
                            montantPrestationEtat.MontantAvecPrestationOptionnelleHT;

                        //Met à jour les montants HT et TTC des prestations applicables de façon détaillée
                        demandePrestationEtat.PrestationsApplicables.ForEach(
                            p =>
                            {
                                // Each applicable service takes the amounts of the first detail
                                // that Equals it. A service with no matching detail keeps whatever
                                // amounts it already had.
                                foreach (var e in montantPrestationEtat.PrestationsApplicablesDetails)
                                {
                                    if (e.Equals(p))
                                    {
                                        p.MontantPrestationTTC = e.MontantPrestationTTC;
                                        p.MontantPrestationHT = e.MontantPrestationHT;
                                        break;
                                    }
                                }
                            });

                        // Only states whose metadata contains a maintenance-family service feed
                        // the per-period rebate.
                        if (demandePrestationEtat.Metadata.ContientUnePrestationDeFamilleMaintenance)
                        {
                            // Calcul Montant Maintenance de la demande d'achat à mettre à jour
                            var montantPrestationMaintenance = false;
                            var montantRistourneEtatHT = 0.0;

                            foreach (var prestationApplicable in demandePrestationEtat
                                                                .PrestationsApplicables)
                            {
                                // The rebate of this state is summed here, then added to the total.
                                // Codes starting "MA" with a positive HT amount add to it and
                                // codes starting "FM" subtract from it. For example, MA 30 + MA 10
                                // − FM 25 gives 15 per period.
                                if (prestationApplicable.PrestationApplicable.CodePrestation.Substring(0, 2) == "MA"
                                    && prestationApplicable.MontantPrestationHT > 0d)
                                {
                                    montantRistourneEtatHT +=
                                        prestationApplicable.MontantPrestationHT;
                                }

                                if (prestationApplicable.PrestationApplicable.CodePrestation.Substring(0, 2) == "FM"
                                    && prestationApplicable.MontantPrestationHT > 0d)
                                {
                                    montantPrestationMaintenance = true;
                                    montantRistourneEtatHT -= prestationApplicable.MontantPrestationHT;
                                }
                            }

                            // If this state has no positive "FM" line, it adds nothing to the
                            // rebate; amounts from other states are kept.
                            if (montantPrestationMaintenance)
                            {
                                montantPrestationRistournePeriodeHT += montantRistourneEtatHT;
                            }
                        }
                    }
                    // mise à 0 des montants
                    else
                    {
                        // A selected state with no computed amounts is zeroed, together with each
                        // of its applicable services, so it adds 0 to the totals instead of a
                        // stale figure.
                        demandePrestationEtat.MontantPrestationTTC = 0;
                        demandePrestationEtat.MontantPrestationHT = 0;
                        demandePrestationEtat.PrestationsApplicables.ForEach(
                            p => p.MontantPrestationTTC = p.MontantPrestationHT = 0);
                    }

                    // traitement du montant avec et  sans spécificité de prestations optionnelles
                    if (demandePrestationEtat.APrestationOptionnelleEtat)
                    {
                        // les montants sont mis à jour dans les états de prestations optionnelles
                        foreach (var prestationOptionnelleEtat in demandePrestationEtat.PrestationsOptionnellesEtats)
                        {
                            // Optional-service states take the amounts without their own optional
                            // services and are never added to the per-period totals. Only the
                            // parent state's amount, which already includes them, is summed. Null
                            // entries are skipped.
                            if (prestationOptionnelleEtat != null)
                            {
                                // Same lookup rule as for the parent state: a missing map entry
                                // zeroes the optional state and all its applicable services.
                                if (montantPrestationsEtatsParEtatPrestationEnCours.ContainsKey(
                                    prestationOptionnelleEtat))
                                {
                                    var prestationOptionnelleEtatMontants =
                                        montantPrestationsEtatsParEtatPrestationEnCours[prestationOptionnelleEtat];
                                    prestationOptionnelleEtat.MontantPrestationTTC =
                                        prestationOptionnelleEtatMontants.MontantSansPrestationOptionnelleTTC;
                                    prestationOptionnelleEtat.MontantPrestationHT =
                                        prestationOptionnelleEtatMontants.MontantSansPrestationOptionnelleHT;

                                    //Met à jour les montants HT et TTC des prestations applicables de façon détaillée
                                    prestationOptionnelleEtat.PrestationsApplicables.ForEach(
                                        p =>
                                        {
                                            // Detail matching works as for the parent state: the
                                            // first Equals match wins, and unmatched services keep
                                            // their amounts.
                                            foreach (var e in prestationOptionnelleEtatMontants
                                                        .PrestationsApplicablesDetails)
                                            {
                                                if (e.Equals(p))
                                                {
                                                    p.MontantPrestationTTC = e.MontantPrestationTTC;
                                                    p.MontantPrestationHT = e.MontantPrestationHT;
                                                    break;
                                                }
                                            }
                                        });
                                }
                                else
                                {
                                    prestationOptionnelleEtat.MontantPrestationTTC = 0;
                                    prestationOptionnelleEtat.MontantPrestationHT = 0;
                                    prestationOptionnelleEtat.PrestationsApplicables.ForEach(
                                        p => p.MontantPrestationTTC = p.MontantPrestationHT = 0);
                                }
                            }
                        }
                    }

                    // montants avec prestations optionnelles
                    montantPrestationMensuelleTTC += demandePrestationEtat.MontantPrestationTTC;
                    // HT and TTC are accumulated together, so the pair stays consistent. Zeroed
                    // states add 0 to both.
                    montantPrestationMensuelleHT += demandePrestationEtat.MontantPrestationHT;

                }
            }

            // ------------------------------------------------------------------------------
            // Montant des tarifs pour la demande
            // ------------------------------------------------------------------------------
            var montantPrestationGlobalTTC = montantPrestationMensuelleTTC * demande.Tarif.Duree.GetValueOrDefault(0);
            // The global amount is the per-period amount multiplied by the duration, and a null
            // duration gives 0. For example, 45.5 TTC per period over 36 periods gives 1638 TTC.
            var montantPrestationGlobalHT = montantPrestationMensuelleHT * demande.Tarif.Duree.GetValueOrDefault(0);

            // mis à jour montant GlobalTTC si nécessaire
            if (metaDonneesManipulateur.MontantPrestationGlobalTTC != montantPrestationGlobalTTC)
            {
                // Only a TTC difference triggers this block, and the global HT is written along
                // with it. A global HT difference with an unchanged TTC is not written.
                metaDonneesManipulateur.MontantPrestationGlobalTTC = montantPrestationGlobalTTC;
                metaDonneesManipulateur.MontantPrestationGlobalHT = montantPrestationGlobalHT;
                result
                    .AddPropertyChange(d => d.MetaDonneesPolitiquePrestation.MontantPrestationGlobalTTC);
                result
                    .AddPropertyChange(d => d.MetaDonneesPolitiquePrestation.MontantPrestationGlobalHT);

                // The totals with insurance are rebuilt from the totals without insurance plus the
                // global service amounts read from the request metadata. For example, 20000
                // without insurance plus 1638 gives 21638.
                result.ChangePropertyWithNotificationIfNecessary(
                    d => d.Tarif.TotalAvecAssurance,
                    demande,
                    demande.Tarif.TotalHorsAssurance + demande.MetaDonneesPolitiquePrestation.MontantPrestationGlobalTTC);

                result.ChangePropertyWithNotificationIfNecessary(
                   d => d.Tarif.TotalAvecAssuranceHT,
                   demande,
                   demande.Tarif.TotalHorsAssuranceHT + demande.MetaDonneesPolitiquePrestation.MontantPrestationGlobalHT);
            }

            // mis à jour montant par période TTC si nécessaire
            if (montantPrestationMensuelleTTC != demande.MetaDonneesPolitiquePrestation.MontantPrestationParPeriodeTTC)
            {
                // When the per-period TTC changed, the per-period HT and the rebate are written
                // too and the method returns here, so the separate rebate check below is skipped.
                metaDonneesManipulateur.MontantPrestationParPeriodeTTC = montantPrestationMensuelleTTC;
                metaDonneesManipulateur.MontantPrestationParPeriodeHT = montantPrestationMensuelleHT;
                result
                    .AddPropertyChange(d => d.MetaDonneesPolitiquePrestation.MontantPrestationParPeriodeTTC);
                result
                    .AddPropertyChange(d => d.MetaDonneesPolitiquePrestation.MontantPrestationParPeriodeHT);

                //Ne pas passer par l'objet IDemande directement, il s'agit de la DemandeAchat.
                metaDonneesManipulateur.MontantPrestationRistourneParPeriodeHT = montantPrestationRistournePeriodeHT;
                result
                    .AddPropertyChange(d => d.MetaDonneesPolitiquePrestation.MontantPrestationRistourneParPeriodeHT);
                
                return true;
            }

            // Reached only when the per-period TTC is unchanged. A rebate that moved on its own is
            // still written, for example 15 dropping to 0 when the last positive FM line falls to
            // 0.
            if (montantPrestationRistournePeriodeHT != demande.MetaDonneesPolitiquePrestation.MontantPrestationRistourneParPeriodeHT)
            {
                metaDonneesManipulateur.MontantPrestationRistourneParPeriodeHT = montantPrestationRistournePeriodeHT;
                result
                    .AddPropertyChange(d => d.MetaDonneesPolitiquePrestation.MontantPrestationRistourneParPeriodeHT);
                return true;
            }

            // Returns false when neither the per-period TTC nor the rebate changed, even if the
            // global block above wrote new totals.
            return false;
        }

        /// <summary>Mise à jour de l'AP et de ses montants pour TAEA
        ///          La mise à jour valeurs est faites si nécessaire 
        ///          voir la question @171336 pour la détermination du montant de TAEA pour grand statut</summary>
        /// <param name="demande"></param>
        /// <param name="metaDonneesManipulateur"></param>
        /// <param name="result">result des changements</param>
        /// <returns>indication que mise à jour effectuée</returns>
        private bool MiseAJourMontantsAssuranceDePersonnePourTAEASiNecessaire
                    (IDemande demande, IMetaDonneesPolitiquePrestationManipulateur metaDonneesManipulateur,
                     PropertyChangerResult result)
        {
            // True when no service is to be selected for any of the three roles. It switches the
            // insurance figure from the sum of the selected insurances to the contracting party's
            // insurance, taken whether or not it is selected.
            var utilisateurNeSelectionnantPasAssurancePersonne =
                !metaDonneesManipulateur.ASelectionnerPrestationPourContractant
                && !metaDonneesManipulateur.ASelectionnerPrestationPourCoContractant
                && !metaDonneesManipulateur.ASelectionnerPrestationPourCaution;

            // The label and amounts default to null and 0. So when no TAEA computation is due, or
            // no matching insurance is found, the stored values are reset to these defaults below.
            string libelleCommercialprestation = null;
            var montantAssuranceDePersonneParPeriodeTTC = 0.0;
            var montantAssuranceDePersonneParPeriodeHT = 0.0;
            var miseAJourMontantAssurancePourTAEA = false;

            var estLT = ReferentielRepository.TypesFinancement.EstLocationLongueDureeEngagementRepriseConcessionnaire(
                            demande.Tarif.TypeFinancement)
                        || ReferentielRepository.TypesFinancement.EstLocationLongueDureeEngagementRepriseConcessionnaireTousLoyersIdentiques(
                            demande.Tarif.TypeFinancement)
                        || ReferentielRepository.TypesFinancement.EstLocationLongueDureeEngagementRepriseSocieteGestion(
                            demande.Tarif.TypeFinancement)
                        || ReferentielRepository.TypesFinancement.EstLocationLongueDureeEngagementRepriseSocieteGestionTousLoyersIdentiques(
                            demande.Tarif.TypeFinancement);

            var estProfessionnel = ReferentielRepository.TypesUsage.EstProfessionnel(demande.Bien.TypeUsage);

            // Business-category codes for which the TAEA figures are not computed.
            var listTypesConsommationStandard = new List<string>
                                                {
                                                    "CA02",
                                                    "CS00"
                                                };

            // False when the metadata has no business category, so a missing category does not by
            // itself stop the computation.
            var estAffaireStandardSansGrandstatuts =
                demande.MetaDonneesPolitiquePrestation.ACategorieAffaire &&
                listTypesConsommationStandard.Contains(
                    demande.MetaDonneesPolitiquePrestation.CategorieAffaire.Code);

            // TAEA figures are computed only for non-professional usage, outside the listed
            // categories, and when a current state list exists.
            var doitCalculerTAEA =
                !estProfessionnel && !estAffaireStandardSansGrandstatuts &&
                demande.MetaDonneesPolitiquePrestation.EtatEnCours != null;
            // A change of this flag alone is enough to make the method return true, although no
            // property change is recorded for it.
            if (metaDonneesManipulateur.DoitCalculerTAEA != doitCalculerTAEA)
            {
                metaDonneesManipulateur.DoitCalculerTAEA = doitCalculerTAEA;
                miseAJourMontantAssurancePourTAEA = true;
            }

            if (metaDonneesManipulateur.DoitCalculerTAEA)
            {
                if (utilisateurNeSelectionnantPasAssurancePersonne) // montants liés aux spécificités mensuelles
                {
                    // Takes the first person-insurance state for the contracting party, selected
                    // or not. If there is none, the label and amounts stay null and 0.
                    var assurancePersonneContractant = demande.MetaDonneesPolitiquePrestation.EtatEnCours.FirstOrDefault(
                        pe => pe.Metadata.EstUneAssuranceDePersonne
                              && ReferentielRepository.TypesApplicationPrestation.EstContractant(
                                     pe.Metadata.TypeApplicationPrestation));
                    if (assurancePersonneContractant != null)
                    {
                        // Computing the amounts directly matters here, because an unselected
                        // state's stored amounts are not refreshed by
                        // MiseAJourMontantPrestationSiNecessaire.
                        var montantsPrestation =
                            PrestationMontantCalculateur.GetMontantsPrestation(
                                assurancePersonneContractant, demande, true);

                        libelleCommercialprestation = ObtientAssuranceDePersonneLibelleCommercial(
                            new List<IPrestationApplicableDetail>[]
                            {
                                    assurancePersonneContractant.PrestationsApplicables
                            });
                        // Uses the amount without optional services, for both TTC and HT.
                        montantAssuranceDePersonneParPeriodeTTC =
                            montantsPrestation.MontantSansPrestationOptionnelleTTC;
                        montantAssuranceDePersonneParPeriodeHT =
                            montantsPrestation.MontantSansPrestationOptionnelleHT;
                    }
                }
                else
                {
                    // Sums the stored amounts of every selected person-insurance state, as last
                    // written by MiseAJourMontantPrestationSiNecessaire. For example, 12.5 for the
                    // contracting party and 8 for the co-contracting party give 20.5 per period;
                    // an empty selection gives 0.
                    var prestationsAssuranceDePersonneSelectionnees =
                        demande.MetaDonneesPolitiquePrestation.EtatEnCours
                               .Where(pe => pe.Metadata.EstUneAssuranceDePersonne && pe.EstSelectionnee).ToList();
                    var prestationsApplicables = prestationsAssuranceDePersonneSelectionnees
                                                 .Select(pe => pe.PrestationsApplicables).ToArray();
                    // The label is built from the applicable services of all selected insurances
                    // taken together.
                    libelleCommercialprestation =
                        ObtientAssuranceDePersonneLibelleCommercial(prestationsApplicables);
                    prestationsAssuranceDePersonneSelectionnees.ForEach(
                        assurancePersonne =>
                        {
                            montantAssuranceDePersonneParPeriodeTTC += assurancePersonne.MontantPrestationTTC;
                            montantAssuranceDePersonneParPeriodeHT += assurancePersonne.MontantPrestationHT;
                        });
                }
            }

            // Global figures follow the same duration rule as the service totals, so a null
            // duration gives 0. For example, 20.5 over 48 periods gives 984.
            var montantAssuranceDePersonneGlobalTTC =
                montantAssuranceDePersonneParPeriodeTTC * demande.Tarif.Duree.GetValueOrDefault(0);
            var montantAssuranceDePersonneGlobalHT =
                montantAssuranceDePersonneParPeriodeHT * demande.Tarif.Duree.GetValueOrDefault(0);

            // Each of the four amounts and the label is compared and written on its own, so only
            // the values that differ are recorded as changed.
            if (metaDonneesManipulateur.AssuranceDePersonneMontantParPeriodeTTC != montantAssuranceDePersonneParPeriodeTTC)
            {
                metaDonneesManipulateur.AssuranceDePersonneMontantParPeriodeTTC = montantAssuranceDePersonneParPeriodeTTC;
                result.AddPropertyChange(d => d.MetaDonneesPolitiquePrestation.AssuranceDePersonneMontantParPeriodeTTC);
                miseAJourMontantAssurancePourTAEA = true;
            }
            
            if (metaDonneesManipulateur.AssuranceDePersonneMontantParPeriodeHT != montantAssuranceDePersonneParPeriodeHT)
            {
                metaDonneesManipulateur.AssuranceDePersonneMontantParPeriodeHT = montantAssuranceDePersonneParPeriodeHT;
                result.AddPropertyChange(d => d.MetaDonneesPolitiquePrestation.AssuranceDePersonneMontantParPeriodeHT);
                miseAJourMontantAssurancePourTAEA = true;
            }

            if (metaDonneesManipulateur.AssuranceDePersonneMontantGlobalTTC != montantAssuranceDePersonneGlobalTTC)
            {
                metaDonneesManipulateur.AssuranceDePersonneMontantGlobalTTC = montantAssuranceDePersonneGlobalTTC;
                result.AddPropertyChange(d => d.MetaDonneesPolitiquePrestation.AssuranceDePersonneMontantGlobalTTC);
                miseAJourMontantAssurancePourTAEA = true;
            }
            if (metaDonneesManipulateur.AssuranceDePersonneMontantGlobalHT != montantAssuranceDePersonneGlobalHT)
            {
                metaDonneesManipulateur.AssuranceDePersonneMontantGlobalHT = montantAssuranceDePersonneGlobalHT;
                result.AddPropertyChange(d => d.MetaDonneesPolitiquePrestation.AssuranceDePersonneMontantGlobalHT);
                miseAJourMontantAssurancePourTAEA = true;
            }

            // Strings are compared by value. Moving from a label to null, once TAEA is no longer
            // due, counts as a change.
            if (metaDonneesManipulateur.AssuranceDePersonneLibelle != libelleCommercialprestation)
            {
                metaDonneesManipulateur.AssuranceDePersonneLibelle = libelleCommercialprestation;
                result
                    .AddPropertyChange(d => d.MetaDonneesPolitiquePrestation.AssuranceDePersonneLibelle);
                miseAJourMontantAssurancePourTAEA = true;
            }

            // True if the TAEA flag, any insurance amount or the label changed in this call.
            return miseAJourMontantAssurancePourTAEA;
        }

        /// <summary>Mise à jour de la politique prestation en cours si nécessaire</summary>
        /// <param name="demande"></param>
        /// <param name="metaDonneesManipulateur"></param>
        /// <param name="result"></param>
        /// <param name="doitOublierChoixPrestation">indication que doit oublier choix prestations</param>
        /// <returns>indication que mise à jour effectuée pour devoir refaire les mises à jours des montants</returns>
        private bool MiseAJourPolitiquePrestationEnCoursSiNecessaire
            (IDemande demande, IMetaDonneesPolitiquePrestationManipulateur metaDonneesManipulateur,
             PropertyChangerResult result, bool doitOublierChoixPrestation)
        {
            try
            {
                // Nothing is reconsidered unless the result already holds a change to one of the
                // criteria that drive the policy choice.
                if (!Tester.AChangeCritereChangementPolitiquePrestation(result))
                {
                    return false;
                }

                PolitiquePrestation politiquePrestationForcee = null;
                // A forced policy is looked up when a forcing criterion changed or when a forced
                // code is already set on the request.
                if (Tester.AChangeCritereForcagePolitiquePrestation(result)
                    || !string.IsNullOrEmpty(demande.PolitiquePrestationPossibleCode))
                {
                    // on regarde si la forcage est ok
                    politiquePrestationForcee =
                        demande.MetaDonneesPolitiquePrestation.PolitiquesPrestation.GetPolitiquePrestation(
                            demande.PolitiquePrestationPossibleCode);
                    // An unknown or inapplicable forced code is cleared on the request itself, so
                    // it is not tried again on later passes.
                    if (politiquePrestationForcee == null || !PeutAppliquerPolitiquePrestation(
                            politiquePrestationForcee,
                            demande))
                    {
                        demande.PolitiquePrestationPossibleCode = null;
                        politiquePrestationForcee = null;
                    }
                }

                // The finder's choice is computed even when a forced policy exists, because the
                // replacement result keeps its normal and promotional policies.
                var politiquePrestationApplicableResultat = PolitiquePrestationFinder
                    .GetPolitiquePrestationApplicable(demande);

                // si on a une politique pretation forcee on l'applique a la place
                if (politiquePrestationForcee != null)
                {
                    politiquePrestationApplicableResultat =
                        new PolitiquePrestationFinder.PolitiquePrestationApplicableResultat(
                            politiquePrestationForcee,
                            politiquePrestationApplicableResultat
                                .PolitiquePrestationNormale,
                            politiquePrestationApplicableResultat
                                .PolitiquePrestationPromo);
                }

                // If the chosen policy equals the one in progress, the state is kept, or only
                // reset when choices must be forgotten. False is returned because no policy change
                // needs the amounts refreshed.
                if (demande.MetaDonneesPolitiquePrestation.PolitiquePrestationEnCours
                           .EqualsExtension(
                                politiquePrestationApplicableResultat
                                    .PolitiquePrestation))
                {
                    if (doitOublierChoixPrestation)
                    {
                        RemiseAZeroEtatEnCours(demande, result);
                    }
                    return false;
                }

                // The current choices are captured only when they are to be kept, and the capture
                // is taken before the new policy is set. When choices are forgotten it stays null.
                PrestationEtatEnCoursCaptureur.PrestationEtatEnCoursCapture eatEnCoursCapture = null;
                if (!doitOublierChoixPrestation)
                {
                    eatEnCoursCapture = PrestationEtatEnCoursCaptureur.PrendsCapture(
                        demande);
                }

                DefinitPolitiquePrestationEnCours(
                    politiquePrestationApplicableResultat, demande,
                    metaDonneesManipulateur, result);

                // The reset comes after the new policy is defined, so it clears the state built
                // for that policy.
                if (doitOublierChoixPrestation)
                {
                    RemiseAZeroEtatEnCours(demande, result);
                }

                // Defaults are applied first and the captured choices are laid over them
                // afterwards. With a null capture, the defaults remain.
                MiseAJourEtatEnCoursPourApplicationPrestationsParDefautSiNecessaire(
                    demande, metaDonneesManipulateur, result);
                MiseAJourEtatEnCoursAPartirCaptureSiPossible(demande, metaDonneesManipulateur,
                                                             eatEnCoursCapture, result);
                // True tells the caller the policy changed, so the amounts must be recomputed.
                return true;
            }
            finally
            {
                // Runs on every exit, including early returns and exceptions. The details string
                // is built only when trace logging is enabled.
                if (Logger.IsTraceEnabled)
                {
                    string detailInfoPolitiquePrestationEnCours = DetailsProvider.GetDetailInfoPolitiquePrestation(demande, metaDonneesManipulateur);
                    Logger.Trace(m =>
                        m("Détails de la politique prestation en cours:\n{0}",
                        detailInfoPolitiquePrestationEnCours));
                }
            }
        }
    }
}
