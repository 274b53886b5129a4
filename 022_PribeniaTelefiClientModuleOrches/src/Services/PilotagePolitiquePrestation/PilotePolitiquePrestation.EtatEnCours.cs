using System;
using System.Collections.Generic;
using System.Linq;
using Pribenia.Telefi.Bo.PolPresta.Conditions;
using Pribenia.Telefi.Client.Infrastructure.Common;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects;
using Common.Logging;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrestation
{
    public partial class PilotePolitiquePrestation
    {
        #region Mettre à jour l'état en cours de la politique

        /// <summary>
        /// Si la part des politique prestation en cours de l'utilisateur n'a aucun enregistrement on regarde s'il n'y a pas des politiques de type presta et des prestations par défaut à appliquer 
        /// Si l'une ou l'autre des prestation par défaut est appliquée, nous remplaçons les prestations de l'utilisateur par les prestations par défaut.
        /// Il est isolé de la méthode qui met à jour l'état en cours car pour les utilisateurs qui modifient les prestations on ne veut pas appliquer les prestation par défaut
        /// Par contre les règles d'incompatibilité ou de forçage doivent s'appliquer
        /// </summary>
        /// <param name="demande">La demande courante</param>
        /// <param name="metaDonneesManipulateur">Le manipulateur des méta données de prestations et packages</param>
        /// <param name="result">Le résultat du changement si changement il y a eu</param>
        /// <returns>vrai si une mise à jour a été effectuée</returns>
        private bool MiseAJourEtatEnCoursPourApplicationPrestationsParDefautSiNecessaire(IDemande demande, IMetaDonneesPolitiquePrestationManipulateur metaDonneesManipulateur, PropertyChangerResult result)
        {
            // si l'utilisateur modifie les prestations on ne va pas appliquer les prestations par défaut
            if (!demande.MetaDonneesPolitiquePrestation.APolitiquePrestationEnCours
                || metaDonneesManipulateur.UtilisateurAModifierPrestations)
            {
                return false;
            }
            // Open duration range and zero self-consumption keep the evaluation context from
            // filtering on those criteria. Displacement is 0 only for motorcycles so the check
            // below can spot that it was never filled in.
            var rangeDuree = new Range<int>(null, null);
            var cylindree = ReferentielRepository.Marches.EstMoto(demande.Marche) ? 0 : (int?)null;
            var wAutoconsommation = 0.0;

            // evaluation de la demande
            var evalDemande = demande.ToIConditionPrestationContext(ReferentielRepository.TypesApplicationPrestation.Contractant, rangeDuree, cylindree, wAutoconsommation);
            // Skipping here leaves the user's selections untouched. For the motorcycle market the
            // context is built with a displacement of 0, so getting 0 back means the quote has no
            // known displacement yet. A missing duration, a zero price or an empty business
            // category also leave nothing to evaluate defaults against.
            if (evalDemande.Duree == 0
                || evalDemande.PrixVenteTtc == 0
                || string.IsNullOrEmpty(evalDemande.CategorieAffaire)
                || ReferentielRepository.Marches.EstMoto(demande.Marche) && evalDemande.Cylindree == cylindree)
            {
                return false;
            }
            try
            {
                var listEtatEnCours = demande.MetaDonneesPolitiquePrestation.EtatEnCours;
                var listPackageEnCours = demande.MetaDonneesPolitiquePrestation.PackagesPrestasEnCours;
                // Previous user deselections are cleared before the forcing pass, so a mandatory
                // service is forced again when defaults are reapplied.
                listEtatEnCours.ForEach(p => p.ForceDeselectionneeParUtilisateur = false);
                // on essai d'appliqué les prestations par defaut
                // on ne va pas considéré les prestation par défaut dans une prestation de package si c'est l'autre prestation par defaut le fonctionnement n'est pas défini de toute façon 
                // on ne va pas considéré les prestation par défaut dans une prestation secondaire ou tertiaire car il doit n'y avoir qu'une seule prestation par défaut par politique c'est un cas  non traité pour l'instant
                foreach (var prestationEtatParentPotentiellePrestationSec in listEtatEnCours)
                {
                    // si la prestation doit être forcée sélectionnée
                    if (ForceSelectionParObligationSiNecessaire(prestationEtatParentPotentiellePrestationSec, demande)
                        && prestationEtatParentPotentiellePrestationSec.EstSelectionnee)
                    {
                        // on met à jour les prestation exclues de l'état en cours
                        ExcluPrestationsIncompatibles(prestationEtatParentPotentiellePrestationSec, demande);
                    }
                }
                //We will order the prestation by priorité and ordre affichage the first that will match will be select (only one by default, postponed after mep)
                var listPrestationsEtatsParPriorite = listEtatEnCours
                    .Where(p => p.Metadata.EstParDefaut)
                    .GroupBy(p => p.Metadata.Priorite == null ? 3 : p.Metadata.Priorite.Value)
                    .OrderBy(g => g.Key)
                    .Select(g => new { key = g.Key, PrestationsEtat = g.OrderBy(p => p.Metadata.OrdreAffichage).ToList() });
                // Evaluation covers mandatory, non-package services across every search category:
                // contractor, maintenance, non-maintenance, registration document and replacement
                // value.
                var prestationEvaluationContext = new PrestationEvaluationContext();
                // Every candidate in a priority group is evaluated, so several defaults of the
                // same priority can be selected. Lower-priority groups are reached only if no
                // candidate in the current group applied.
                foreach (var listPrestationsEtatsParPrio in listPrestationsEtatsParPriorite)
                {
                    var prestationParDefautPourUtilisateurTrouvee = false;
                    foreach (var prestationEtatParDefaut in listPrestationsEtatsParPrio.PrestationsEtat)
                    {
                        // A candidate excluded by an earlier selection, including one made earlier
                        // in this same loop, is not considered.
                        if (prestationEtatParDefaut.EstExclue)
                        {
                            continue;
                        }
                        if (!PeutSelectionnerParDefautPrestationEtat(prestationEtatParDefaut, demande))
                        {
                            continue;
                        }
                        var listePrestasApplicables = new List<IPrestationApplicableDetail>();
                        //on va chercher les autres éléments de sélection comme les garanties, couvertures, franchises, ...
                        var prestationEvaluationResultat = PrestationEvaluationResultatProvider.GetEvaluationResultat(prestationEtatParDefaut, demande, prestationEvaluationContext);
                        // Only an evaluation that yields applicable services selects the default.
                        // The default coverage, deductible, guarantee, price level and age band
                        // then come from that evaluation.
                        if (prestationEvaluationResultat.TryGetPrestationApplicables(out listePrestasApplicables))
                        {
                            prestationEtatParDefaut.EstSelectionneeParDefaut = true;
                            prestationEtatParDefaut.Couvertures.ValeurSelectionneeParDefaut = prestationEvaluationResultat.CouvertureParDefaut;
                            prestationEtatParDefaut.Franchises.ValeurSelectionneeParDefaut = prestationEvaluationResultat.FranchiseParDefaut;
                            prestationEtatParDefaut.Garanties.ValeurSelectionneeParDefaut = prestationEvaluationResultat.GarantieParDefaut;
                            prestationEtatParDefaut.NiveauxPrix.ValeurSelectionneeParDefaut = prestationEvaluationResultat.NiveauPrixParDefaut;
                            prestationEtatParDefaut.TranchesAge.ValeurSelectionneeParDefaut = prestationEvaluationResultat.TrancheAgeParDefaut;
                            // The applicable list is replaced rather than appended to, so a
                            // repeated run does not accumulate entries.
                            prestationEtatParDefaut.PrestationsApplicables.Clear();
                            prestationEtatParDefaut.PrestationsApplicables.AddRange(listePrestasApplicables);
                            //on met à jour les prestation exclues de l'état en cours
                            ExcluPrestationsIncompatibles(prestationEtatParDefaut, demande);
                            prestationParDefautPourUtilisateurTrouvee = true;
                            //si la prestation est une prestation sur package, il faut mettre à jour le package
                            listPackageEnCours.Find(p => p.EstPrestaCommercialeDansLePackage(prestationEtatParDefaut.Metadata.Code, prestationEtatParDefaut.Metadata.TypeApplicationPrestation))?.AjoutOuMetAJourPrestaComm(prestationEtatParDefaut);
                        }
                        else
                        {
                            // on doit devalider la prestation par défaut si on ne trouve pas d'application
                            prestationEtatParDefaut.EstSelectionneeParDefaut = false;
                        }
                    }
                    // The first priority group that produced a selection ends the search.
                    if (prestationParDefautPourUtilisateurTrouvee)
                    {
                        break;
                    }
                }
                // Once past the guards, this returns true even when no default could be applied.
                return true;
            }
            finally
            {
                // This runs in finally, so the state is traced after an exception as well. It is
                // only built when trace logging is on.
                if (Logger.IsTraceEnabled)
                {
                    var detailsInfoEtatEncours = DetailsProvider.GetDetailInfoEtatEnCours(demande);
                    Logger.Trace(m => m("Voici le détails de l'état en cours après application des prestations par défaut:\n{0}", detailsInfoEtatEncours));
                }
            }
        }

        /// <summary>
        /// Updates the current state on every run, whether or not the user changed services. It
        /// re-evaluates each parent and optional service, re-applies mandatory exclusions, and
        /// recomputes exclusions between services. It returns true and records the property change
        /// only when one of the tracked updates changed something.
        /// </summary>
        private bool MiseAJourEtatEnCoursSiNecessaire(IDemande demande, IMetaDonneesPolitiquePrestationManipulateur metaDonneesManipulateur, PropertyChangerResult result)
        {
            if (!demande.MetaDonneesPolitiquePrestation.APolitiquePrestationEnCours)
            {
                return false;
            }
            var updated = false;
            //parcours des prestations parent de l'état en cours pour mettre à jour les prestation comme les valeurs par défaut à la création de demande
            var listEtatEnCours = demande.MetaDonneesPolitiquePrestation.EtatEnCours;
            foreach (var prestationEtatParentPotentiellePrestationSec in listEtatEnCours)
            {
                // Parent services are evaluated on their own. Optional services are evaluated
                // below against their parent.
                var getEvaluationResultat = new Func<IPrestationEtat, PrestationEvaluationResultat>(
                    p => PrestationEvaluationResultatProvider.GetEvaluationResultat(p, demande));
                List<IPrestationApplicableDetail> prestasApplicables;
                updated |= MiseAJourPrestationEtatSiNecessaire(prestationEtatParentPotentiellePrestationSec, getEvaluationResultat, new List<IPrestationApplicableDetail>(), demande, out prestasApplicables);
                //si la prestation doit être forcée sélectionnée et qu'onne l'a déselectionée
                if (prestationEtatParentPotentiellePrestationSec.EstSelectionneeParObligation && !prestationEtatParentPotentiellePrestationSec.ForceDeselectionneeParUtilisateur)
                {
                    // A mandatory service the user has not deselected is never left excluded, even
                    // if another service excludes it.
                    prestationEtatParentPotentiellePrestationSec.EstExclue = false;
                    //on met à jour les prestation exclues de l'état en cours
                    updated |= ExcluPrestationsIncompatibles(prestationEtatParentPotentiellePrestationSec, demande);
                }
                //si c'est une prestation avec des prestations optionnelles on fait le traitement pour ces prestations aussi
                if (prestationEtatParentPotentiellePrestationSec.APrestationOptionnelleEtat)
                {
                    foreach (var prestationEtatPotentiellePrestationOptionnelle in prestationEtatParentPotentiellePrestationSec.PrestationsOptionnellesEtats)
                    {
                        // The parent is copied into a local so the evaluation delegate always
                        // refers to this iteration's parent.
                        var prestationEtatParente = prestationEtatParentPotentiellePrestationSec;
                        Func<IPrestationEtat, PrestationEvaluationResultat> funpresta = p => PrestationEvaluationResultatProvider.GetEvaluationResultat(prestationEtatParente, p, demande);
                        List<IPrestationApplicableDetail> PrestasApplicablesOpt;
                        // The optional service receives the parent's applicable services produced
                        // by the update just above, so the parent must be handled first.
                        updated |= MiseAJourPrestationEtatSiNecessaire(prestationEtatPotentiellePrestationOptionnelle, funpresta, prestasApplicables, demande, out PrestasApplicablesOpt);
                    }
                }
            }
            //traitement des incompatibilité inter prestations
            var listeprestationnonselectionee = listEtatEnCours.Where(p => !p.EstSelectionnee).ToList();
            var listeprestationselectionee = listEtatEnCours.Where(p => p.EstSelectionnee).ToList();
            foreach (var prestationpotentiellementexclue in listeprestationnonselectionee)
            {
                var prestationestexclue = APrestationsIncompatibles(prestationpotentiellementexclue, listeprestationselectionee);
                if (prestationestexclue && !prestationpotentiellementexclue.EstExclue)
                {
                    prestationpotentiellementexclue.EstExclue = true;
                    updated = true;
                }
                else if (!prestationestexclue && prestationpotentiellementexclue.EstExclue)
                {
                    prestationpotentiellementexclue.EstExclue = false;
                    updated = true;
                }
            }

            // traitement spécifique atout tranquilité
            if (ReferentielRepository.ProduitCommercialRepository.EstAtoutTranquillite(demande.Tarif.ProduitCommercial.Code))
            {
                var listePrestaPackageParCategorie = demande.MetaDonneesPolitiquePrestation.EtatEnCours.Where(pe => pe.Metadata.ContientUnePrestationPackage).ToList();
                // The brand and dealer-network rule applies only when more than one
                // package-bearing service is present, the asset has a brand code, and the dealer
                // has a non-null first valid network.
                if (listePrestaPackageParCategorie?.Count > 1
                    && demande.Bien != null && demande.Bien.Marque != null && !string.IsNullOrEmpty(demande.Bien.Marque.Code)
                    && demande.Apporteur != null && demande.Apporteur.ListReseauValide != null && demande.Apporteur.ListReseauValide.Any() && demande.Apporteur.ListReseauValide.First() != null)
                {
                    // These are package-bearing services restricted to at least one brand or
                    // network.
                    var listePrestaParMarque = demande.MetaDonneesPolitiquePrestation.EtatEnCours.Where(pe => pe.Metadata.ContientUnePrestationPackage && ((pe.Metadata.ListMarques != null && pe.Metadata.ListMarques.Any()) || (pe.Metadata.ListReseaux != null && pe.Metadata.ListReseaux.Count() > 0))).ToList();
                    // If none of the dealer's valid networks matches the asset's brand, every
                    // brand- or network-restricted package service is deselected and excluded.
                    if (demande.Apporteur.ListReseauValide.Any(rv => string.Equals(rv.CodeMarque, demande.Bien.Marque.Code)))
                    {
                        // The first valid network matching the brand is the one used.
                        var reseauConcerne = demande.Apporteur.ListReseauValide.First(rv => string.Equals(rv.CodeMarque, demande.Bien.Marque.Code)).CodeReseau;
                        // If no package service lists a brand, the restricted package services are
                        // all deselected and excluded.
                        if (listePrestaPackageParCategorie.Any(pe => pe.Metadata.ListMarques != null && pe.Metadata.ListMarques.Any() && pe.Metadata.ListMarques.First() != null))
                        {
                            //Si une marque de la liste réseaux validée est différente de l'éat en cours, désélectionner la pressta présente dans l'éat en cours 
                            if (listePrestaParMarque.Any(pe => pe.Metadata.ListMarques != null && pe.Metadata.ListMarques.Contains(demande.Bien.Marque)
                                                               && pe.Metadata.ListReseaux != null && pe.Metadata.ListReseaux.Any(r => string.Equals(r.Code, reseauConcerne))))
                            {
                                // The first service listing both the asset's brand and the
                                // dealer's network is kept. The existence check above guarantees
                                // one is found.
                                var prestationParPackageSelectionne = listePrestaParMarque.First(pe => pe.Metadata.ListMarques != null && pe.Metadata.ListMarques.Contains(demande.Bien.Marque)
                                                                                                       && pe.Metadata.ListReseaux != null && pe.Metadata.ListReseaux.Any(r => string.Equals(r.Code, reseauConcerne)));
                                foreach (var prestaParPackage in listePrestaPackageParCategorie)
                                {
                                    // Every other package-bearing service, restricted or not,
                                    // loses its default selection and is excluded, so at most this
                                    // code stays available.
                                    if (!string.Equals(prestaParPackage.Metadata.Code, prestationParPackageSelectionne.Metadata.Code))
                                    {
                                        prestaParPackage.EstSelectionneeParDefaut = false;
                                        prestaParPackage.EstExclue = true;
                                    }
                                }
                            }
                            //Si l'apporteur a un réseau dont la marque n'est pas dans la liste d'etat en cours, désélectionner la prestation présente dans l'etat en cours 
                            else
                            {
                                // No service matches both brand and network, so every restricted
                                // package service is deselected and excluded.
                                foreach (var prestaParPackage in listePrestaParMarque)
                                {
                                    prestaParPackage.EstSelectionneeParDefaut = false;
                                    prestaParPackage.EstExclue = true;
                                }
                            }
                        }
                        else
                        {
                            foreach (var prestaParPackage in listePrestaParMarque)
                            {
                                prestaParPackage.EstSelectionneeParDefaut = false;
                                prestaParPackage.EstExclue = true;
                            }
                        }
                    }
                    else
                    {
                        foreach (var prestaParPackage in listePrestaParMarque)
                        {
                            prestaParPackage.EstSelectionneeParDefaut = false;
                            prestaParPackage.EstExclue = true;
                        }
                    }
                }
            }

            if (updated)
            {
                result.AddPropertyChange(d => d.MetaDonneesPolitiquePrestation.EtatEnCours);
            }
            return updated;
        }

        #endregion
    }
}
