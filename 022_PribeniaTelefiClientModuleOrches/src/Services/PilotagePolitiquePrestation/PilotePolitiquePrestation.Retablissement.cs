/*
 * Restores a request's prestation-policy state when the request is reloaded, and keeps the
 * user-modification flags consistent after later changes. On reload, the business category comes
 * from its stored code, and the stored policy is reused if it still applies or is replaced with a
 * warning. Each current prestation state, including its optional states, then gets its saved
 * selections back before the user-modified flag is raised. ResetFlags clears those user choices
 * when the commercial product or vehicle state changes, and the warning flag is written through a
 * helper that records the change in the PropertyChangerResult. A last helper decides from user,
 * vehicle, channel, dealer and network exceptions whether maintenance is mandatory.
 */
namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrestation
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;

    using global::Common.Logging;

    using Pribenia.Telefi.Client.Infrastructure;
    using Pribenia.Telefi.Client.Infrastructure.Extensions;
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Interfaces;
    using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
    using Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects;
    using Pribenia.Telefi.Bo.Habilitation;

    public partial class PilotePolitiquePrestation
    {
        /// <summary>
        /// One logger is shared by every instance of the partial class, keyed on its declaring
        /// type.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Clears user choices when the policy must be refreshed, or raises the user-modified flag
        /// when the caller asks and nothing forces a refresh. Example: an EtatVehicule change while
        /// the flag is set clears the selected values and resets the flag. No relevant change with
        /// setFlagUtilisateurAModifierPrestations true sets the flag to true. A refresh while the
        /// flag is already false changes nothing.
        /// </summary>
        private void ResetFlags(IMetaDonneesPolitiquePrestationManipulateur metaDonneesManipulateur, PropertyChangerResult result, bool setFlagUtilisateurAModifierPrestations)
        {
            var aRafraichirCategorieAffaireCalcul = result.ContainsPropertyChange<IDemande>(d => d.Bien.EtatVehicule);
            // A vehicle-state change forces a policy refresh just as a commercial product change
            // does.
            var aRafraichirPolitiquePrestationEnCours = result.ContainsPropertyChange<IDemande>(d => d.Tarif.ProduitCommercial) || aRafraichirCategorieAffaireCalcul;

            if (aRafraichirPolitiquePrestationEnCours && metaDonneesManipulateur.UtilisateurAModifierPrestations)
            {
                // A null or empty EtatEnCours skips the clearing loop, but the flag is still reset
                // below.
                if (!metaDonneesManipulateur.EtatEnCours.IsNullOrEmpty())
                {
                    foreach (var prestationEtatEnCours in metaDonneesManipulateur.EtatEnCours)
                    {
                        // Only the dimensions the metadata declares are cleared, and age bands
                        // keep their user value.
                        if (prestationEtatEnCours.Metadata.ACouverture)
                        {
                            prestationEtatEnCours.Couvertures.ValeurSelectionneeParUtilisateur = null;
                        }

                        if (prestationEtatEnCours.Metadata.AFranchise)
                        {
                            prestationEtatEnCours.Franchises.ValeurSelectionneeParUtilisateur = null;
                        }

                        if (prestationEtatEnCours.Metadata.AGarantie)
                        {
                            prestationEtatEnCours.Garanties.ValeurSelectionneeParUtilisateur = null;
                        }

                        if (prestationEtatEnCours.Metadata.ANiveauPrix)
                        {
                            prestationEtatEnCours.NiveauxPrix.ValeurSelectionneeParUtilisateur = null;
                        }
                    }
                }

                // The reset stops the next pass from clearing again until the user edits
                // prestations once more.
                metaDonneesManipulateur.UtilisateurAModifierPrestations = false;
            }
            else if (!aRafraichirPolitiquePrestationEnCours && setFlagUtilisateurAModifierPrestations)
            {
                metaDonneesManipulateur.UtilisateurAModifierPrestations = true;
            }

            // If the warning flag was already changed in this same pass, it is kept. Otherwise it
            // is set back to false and recorded as changed.
            if (!result.ContainsPropertyChange<IDemande>(d => d.MetaDonneesPolitiquePrestation.DoitAvertirPrestationAssuranceDePersonneNonApplicable))
            {
                this.SetFlagDoitAvertirPrestationAssuranceDePersonneNonApplicable(metaDonneesManipulateur, result, false);
            }
        }

        /// <summary>
        /// If the stored category code resolves in the referential, that category is reused as is.
        /// Otherwise the category is recomputed from the request.
        /// </summary>
        private void RetablissementPourChargementCategorieAffaire(IDemande demande, IMetaDonneesPolitiquePrestationManipulateur metaDonneesManipulateur, PropertyChangerResult result)
        {
            var categorieAffaire = ReferentielRepository.CategoriesAffaire.Get(demande.MetaDonneesConversionTarif.CategorieAffaireCode);

            if (categorieAffaire != null)
            {
                metaDonneesManipulateur.CategorieAffaire = categorieAffaire;
                return;
            }

            this.MiseAJourCategorieAffaireSiNecessaire(demande, metaDonneesManipulateur, result);
        }

        private void RetablissementPourChargementEtatEnCours(IDemande demande, IMetaDonneesPolitiquePrestationManipulateur metaDonneesManipulateur, PropertyChangerResult result)
        {
            // These are the selections saved before the reload, used to decide which states to
            // reselect and with which values.
            PrestationRechargementDetails prestationRechargementDetails = this.RechargeurDetailsProvider.GetRechargementDetails(demande);
            foreach (var prestationEtatEnCours in demande.MetaDonneesPolitiquePrestation.EtatEnCours)
            {
                Func<IPrestationEtat, PrestationEvaluationResultat> getEvaluationDePrestationParEtatEnCoursSpecifique = (IPrestationEtat p) => this.PrestationEvaluationResultatProvider.GetEvaluationResultat(p, demande);

                List<IPrestationApplicableDetail> prestationsApplicablesDetails;
                // Every state is first evaluated with an empty applicable-details list. On the
                // selected path, the details this produces are replaced by those returned from the
                // restore call.
                this.MiseAJourPrestationEtatSiNecessaire(prestationEtatEnCours, getEvaluationDePrestationParEtatEnCoursSpecifique, new List<IPrestationApplicableDetail>(), demande, out prestationsApplicablesDetails);
                
                // A state not selected before the reload, but selected by obligation or by
                // default, is force-deselected so the reload does not bring it back. Unselected
                // states skip the restore steps.
                if (!prestationRechargementDetails.DoitEtreSelectionne(prestationEtatEnCours))
                {
                    if (prestationEtatEnCours.EstSelectionneeParObligation || prestationEtatEnCours.EstSelectionneeParDefaut)
                    {
                        prestationEtatEnCours.ForceDeselectionneeParUtilisateur = true;
                    }

                    continue;
                }

                // The parent restore runs first because its applicable details feed the evaluation
                // of the optional states in the next call.
                prestationsApplicablesDetails = RetablissementPourChargementPrestationEtat(demande, metaDonneesManipulateur, result, prestationRechargementDetails, prestationEtatEnCours);
                RetablissementPourChargementPrestationOptionnelleEtat(demande, metaDonneesManipulateur, result, prestationRechargementDetails, prestationEtatEnCours, prestationsApplicablesDetails);
            }

            // The flag is raised after restoring, so that a later product or vehicle-state change
            // makes ResetFlags clear the restored values.
            metaDonneesManipulateur.UtilisateurAModifierPrestations = true;
        }

        /// <summary>
        /// Reuses the policy named by the stored code when it can still be applied to the request,
        /// and otherwise asks the finder for the applicable one. Example: a stored code that is not
        /// found gives a wrapper around null. If that cannot be applied, the finder's result
        /// replaces it and TEL_090 is raised with the stored code as its argument.
        /// </summary>
        private void RetablissementPourChargementPolitiquePrestationEnCours(IPolitiquePrestationContainer politiquesPrestation, IDemande demande, IMetaDonneesPolitiquePrestationManipulateur metaDonneesManipulateur, Boolean doitChargerPolitiquePrestationPossible, PropertyChangerResult result)
        {
            Boolean doitMettreAJourPolitiquePrestationApplicable = false;
            Boolean doitChargerPolitiquePrestation = doitChargerPolitiquePrestationPossible && this.ReferentielRepository.Statuts.EstTransfereEnAgenceOuPlus(demande.Statut);

            PolitiquePrestationFinder.PolitiquePrestationApplicableResultat politiquePrestationApplicableResultat = null;
            Pribenia.Telefi.Bo.PolPresta.PolitiquePrestation politiquePrestation = null;

            // An empty stored code skips the lookup and leaves politiquePrestation null.
            if (!string.IsNullOrEmpty(demande.MetaDonneesConversionTarif.CodePolitiquePrestation))
            {
                politiquePrestation = politiquesPrestation.GetPolitiquePrestation(demande.MetaDonneesConversionTarif.CodePolitiquePrestation);
            }

            if (politiquePrestationApplicableResultat == null)
            {
                politiquePrestationApplicableResultat = new PolitiquePrestationFinder.PolitiquePrestationApplicableResultat(politiquePrestation);
            }

            if (!PeutAppliquerPolitiquePrestation(politiquePrestationApplicableResultat.PolitiquePrestation, demande))
            {
                politiquePrestationApplicableResultat = this.PolitiquePrestationFinder.GetPolitiquePrestationApplicable(demande);
                doitMettreAJourPolitiquePrestationApplicable = true;
            }

            // The warning is added both when no policy is found and when the stored policy was
            // replaced.
            if (politiquePrestationApplicableResultat.PolitiquePrestation == null | doitMettreAJourPolitiquePrestationApplicable)
            {
                demande.MetaDonneesValidation.AddAvertissement(this.ReferentielRepository.Erreurs.TEL_090, demande.MetaDonneesConversionTarif.CodePolitiquePrestation);
            }

            // This call is made unconditionally, even when the result holds no policy.
            this.DefinitPolitiquePrestationEnCours(politiquePrestationApplicableResultat, demande, metaDonneesManipulateur, result);
        }

        /// <summary>
        /// Restores one selected state from its saved item. It marks the state user-selected,
        /// copies the saved coverage, deductible, guarantee and price level, and derives the age
        /// band from the application type and the available bands. The state is then re-evaluated,
        /// and each optional state is evaluated against the parent using the parent's applicable
        /// details. Only the parent's details are returned.
        /// </summary>
        private List<IPrestationApplicableDetail> RetablissementPourChargementPrestationEtat(IDemande demande,
                                                                                             IMetaDonneesPolitiquePrestationManipulateur metaDonneesManipulateur,
                                                                                             PropertyChangerResult result,
                                                                                             PrestationRechargementDetails prestationRechargementDetails,
                                                                                             IPrestationEtat prestationEtat)
        {
            PrestationRechargementDetailsItem detailsItem = prestationRechargementDetails.GetRechargementDetailsItem(prestationEtat);
            prestationEtat.EstSelectionneeParUtilisateur = true;
            prestationEtat.Couvertures.ValeurSelectionneeParUtilisateur = detailsItem.CouvertureSelectionnee;
            prestationEtat.Franchises.ValeurSelectionneeParUtilisateur = detailsItem.FranchiseSelectionnee;
            prestationEtat.Garanties.ValeurSelectionneeParUtilisateur = detailsItem.GarantieSelectionnee;
            prestationEtat.NiveauxPrix.ValeurSelectionneeParUtilisateur = detailsItem.NiveauPrixSelectionne;
            prestationEtat.TranchesAge.ValeurSelectionneeParUtilisateur = this.RechargeurDetailsProvider.GetTrancheAge(demande, prestationEtat.Metadata.TypeApplicationPrestation, prestationEtat.Metadata.TranchesAge);

            Func<IPrestationEtat, PrestationEvaluationResultat> getEvaluationDePrestationParEtatEnCoursSpecifique = (IPrestationEtat p) => this.PrestationEvaluationResultatProvider.GetEvaluationResultat(p, demande);

            List<IPrestationApplicableDetail> prestationsApplicablesDetails;
            this.MiseAJourPrestationEtatSiNecessaire(prestationEtat, getEvaluationDePrestationParEtatEnCoursSpecifique, new List<IPrestationApplicableDetail>(), demande, out prestationsApplicablesDetails);

            // Without optional states, the parent's details are returned straight away.
            if (!prestationEtat.APrestationOptionnelleEtat)
            {
                return prestationsApplicablesDetails;
            }

            foreach (var prestationOptionnelleEtat in prestationEtat.PrestationsOptionnellesEtats)
            {
                // This local copy is what the lambda captures, so each evaluator refers to this
                // parent state.
                Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects.IPrestationEtat prestationEtatEnCours = prestationEtat;
                var getEvaluationDePrestationParEtatEnCoursSpecifiquePourOptionnelle = new Func<Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects.IPrestationEtat, PrestationEvaluationResultat>(p => this.PrestationEvaluationResultatProvider.GetEvaluationResultat(prestationEtatEnCours, p, demande));
                List<IPrestationApplicableDetail> prestationsApplicablesDetailsOptionnelle;
                // Optional states are evaluated here whether or not they will be reselected, and
                // their own output details are discarded.
                this.MiseAJourPrestationEtatSiNecessaire(prestationOptionnelleEtat, getEvaluationDePrestationParEtatEnCoursSpecifiquePourOptionnelle, prestationsApplicablesDetails, demande, out prestationsApplicablesDetailsOptionnelle);
            }

            return prestationsApplicablesDetails;
        }

        /// <summary>
        /// Second pass over the optional states, run after the parent restore. Only the states the
        /// saved details mark as selected are flagged user-selected and re-evaluated with the
        /// parent's applicable details, so their evaluation sees the selection.
        /// </summary>
        private void RetablissementPourChargementPrestationOptionnelleEtat(IDemande demande, IMetaDonneesPolitiquePrestationManipulateur metaDonneesManipulateur, PropertyChangerResult result, PrestationRechargementDetails prestationRechargementDetails, IPrestationEtat prestationEtat, List<IPrestationApplicableDetail> prestationsApplicablesDetails)
        {
            if (!prestationEtat.APrestationOptionnelleEtat)
            {
                return;
            }

            foreach (var prestationOptionnelleEtat in prestationEtat.PrestationsOptionnellesEtats)
            {
                // Optional states not selected before the reload keep the state set by the earlier
                // evaluation.
                if (!prestationRechargementDetails.DoitEtreSelectionne(prestationOptionnelleEtat))
                {
                    continue;
                }

                prestationOptionnelleEtat.EstSelectionneeParUtilisateur = true;

                Func<IPrestationEtat, PrestationEvaluationResultat> getEvaluationDePrestationParEtatEnCoursSpecifique = (IPrestationEtat p) => this.PrestationEvaluationResultatProvider.GetEvaluationResultat(prestationEtat, p, demande);

                List<IPrestationApplicableDetail> prestationsApplicablesDetailsOptionnelle;
                this.MiseAJourPrestationEtatSiNecessaire(prestationOptionnelleEtat, getEvaluationDePrestationParEtatEnCoursSpecifique, prestationsApplicablesDetails, demande, out prestationsApplicablesDetailsOptionnelle);
            }
        }
        /// <summary>
        /// Recording the change lets ResetFlags see that the flag was set in this pass and leave it
        /// alone.
        /// </summary>
        private void SetFlagDoitAvertirPrestationAssuranceDePersonneNonApplicable(IMetaDonneesPolitiquePrestationManipulateur metaDonneesManipulateur, PropertyChangerResult result, Boolean doitAvertirPrestationAssuranceDePersonneNonApplicable)
        {
            metaDonneesManipulateur.DoitAvertirPrestationAssuranceDePersonneNonApplicable = doitAvertirPrestationAssuranceDePersonneNonApplicable;
            result.AddPropertyChange<IDemande>(d => d.MetaDonneesPolitiquePrestation.DoitAvertirPrestationAssuranceDePersonneNonApplicable);
        }

        /// <summary>
        /// Returns true only when no exception applies. The user must not be an agency, the
        /// mandatory-maintenance parameter must be active for the user, the energy must not be
        /// electric, the origin must not be the one EstVivacar checks, the dealer must not be on
        /// the exception list, and no network or brand case may hold. Example: a non-agency user
        /// with the parameter active and a non-electric used car of the second network's brand aged
        /// 8. The 6-year case fails on age and the 12-year case requires an agency, so maintenance
        /// is mandatory.
        /// </summary>
        private Boolean EstPrestationMaintenanceObligatoirePourLA11(IDemande demande)
        {

            // Network codes are compared case-insensitively, and a null network makes every
            // network case false.
            bool estPrestationMaintenanceObligatoire_HCF_Neuf = string.Equals(demande.MetaDonneesReseau.Reseau?.Code, "HCF", StringComparison.InvariantCultureIgnoreCase) 
                                                                && ReferentielRepository.EtatsVehicule.EstNeuf(demande.Bien.EtatVehicule);

            bool estPrestationMaintenanceObligatoire_KCF_Neuf = string.Equals(demande.MetaDonneesReseau.Reseau?.Code, "KCF", StringComparison.InvariantCultureIgnoreCase)
                                                                && ReferentielRepository.EtatsVehicule.EstNeuf(demande.Bien.EtatVehicule);

            // The used-vehicle cases also require an age of at most 6 or 12 years, bounds
            // included, and a matching brand code.
            bool estPrestationMaintenanceObligatoire_HCF_Occasion_6ans = string.Equals(demande.MetaDonneesReseau.Reseau?.Code, "HCF", StringComparison.InvariantCultureIgnoreCase) 
                                                                         && ReferentielRepository.EtatsVehicule.EstOccassion(demande.Bien.EtatVehicule) && demande.Bien.AgeBien <= 6
                                                                         && string.Equals(demande.Bien?.Marque?.Code, "HYU", StringComparison.InvariantCultureIgnoreCase);

            bool estPrestationMaintenanceObligatoire_KCF_Occasion_6ans = string.Equals(demande.MetaDonneesReseau.Reseau?.Code, "KCF", StringComparison.InvariantCultureIgnoreCase)
                                                                         && ReferentielRepository.EtatsVehicule.EstOccassion(demande.Bien.EtatVehicule) && demande.Bien.AgeBien <= 6
                                                                         && string.Equals(demande.Bien?.Marque?.Code, "KIA", StringComparison.InvariantCultureIgnoreCase);
            
            bool estPrestationMaintenanceObligatoire_KCF_Occasion_12ans = string.Equals(demande.MetaDonneesReseau.Reseau?.Code, "KCF", StringComparison.InvariantCultureIgnoreCase)
                                                                          && ReferentielRepository.EtatsVehicule.EstOccassion(demande.Bien.EtatVehicule) && demande.Bien.AgeBien <= 12
                                                                          && string.Equals(demande.Bien?.Marque?.Code, "KIA", StringComparison.InvariantCultureIgnoreCase);

            // A single true condition is enough to make the result false, because the ternary
            // inverts the combined OR.
            return (
                       (demande.Utilisateur.EstAgence()
                        || !demande.Utilisateur.IsActif_La11EntretientObligatoire                   //Parametre Actif pour les non-conseillers (Functional Design) (AgentVNF et AgenceAgrement)
                        || ReferentielRepository.Energies.EstElectrique(demande.Bien.Energie))       //Vehicule non electrique
                        || ReferentielRepository.Origines.EstVivacar(demande?.Canal?.OrigineCode)    //Dossier hors canal Vivacar
                        || ReferentielRepository.ExceptionsLA11SansEntretien.ContientApporteur(demande?.Apporteur?.CodeConcession)   //l'Apporteur doit pas etre un concess. exceptionnel
                        || estPrestationMaintenanceObligatoire_KCF_Neuf                              //cas d'exception (Functional Design)
                        || estPrestationMaintenanceObligatoire_HCF_Neuf                              //cas d'exception (Functional Design)
                        || estPrestationMaintenanceObligatoire_HCF_Occasion_6ans                     //cas d'exception (Functional Design)
                        || (estPrestationMaintenanceObligatoire_KCF_Occasion_6ans && !demande.Utilisateur.EstAgence()) 
                        || (estPrestationMaintenanceObligatoire_KCF_Occasion_12ans && demande.Utilisateur.EstAgence())
                    ) ? false : true;
        }
    }
}
