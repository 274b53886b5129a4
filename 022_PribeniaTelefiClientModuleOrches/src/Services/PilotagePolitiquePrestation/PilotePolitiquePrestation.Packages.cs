/*
 * Keeps a loan request's service-policy metadata consistent: the business category, the restored
 * user choices on services, and the packages that group commercial services. Packages are handled
 * in three steps that share flags on each service state. Codes found in more than one package are
 * collected, each state is flagged with that, and then each package is judged complete and active.
 * The selection step reads the shared-package flag, so states must be flagged before it runs, or
 * shared services are never reserved by the first active package.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrestation
{
    public partial class PilotePolitiquePrestation
    {
        /// <summary>
        /// Returns true only when the category actually changed, after storing it through the
        /// manipulator and recording the property change, so callers can tell whether dependent
        /// data must be recomputed.
        /// </summary>
        private bool MiseAJourCategorieAffaireSiNecessaire(IDemande demande, IMetaDonneesPolitiquePrestationManipulateur metaDonneesManipulateur, PropertyChangerResult result)
        {
            int age = demande.Bien.AgeBien;
            string codeMarche = demande.Marche.Code;
            string codeSocieteGestion = demande.MetaDonneesSocieteGestion.SocieteGestion.Code;
            int codeProduitFinancement = demande.Tarif.ProduitFinancement.Code;
            string codeTypeUsage = demande.Bien.TypeUsage?.Code;
            // The lookup key combines asset age, market, management company, financing product and
            // usage type; the usage type code is passed as null when the asset has no usage type.
            ICategorieAffaire categorieAffaire = this.ReferentielRepository.CategoriesAffaire.Get(age, codeMarche, codeSocieteGestion, codeProduitFinancement, codeTypeUsage);
            // Interfaces cannot overload ==, so this is a reference comparison against the
            // category already held.
            if (demande.MetaDonneesPolitiquePrestation.CategorieAffaire == categorieAffaire)
                return false;
            metaDonneesManipulateur.CategorieAffaire = categorieAffaire;
            result.AddPropertyChange<IDemande>(d => (object)d.MetaDonneesPolitiquePrestation.CategorieAffaire);
            return true;
        }

        private void MiseAJourEtatEnCoursAPartirCaptureSiPossible(IDemande demande, IMetaDonneesPolitiquePrestationManipulateur metaDonneesManipulateur, PrestationEtatEnCoursCaptureur.PrestationEtatEnCoursCapture etatEnCoursCapture, PropertyChangerResult result)
        {
            // With no capture, or when the user never edited services, nothing is restored and the
            // follow-up state update is skipped as well.
            if (etatEnCoursCapture == null || !metaDonneesManipulateur.UtilisateurAModifierPrestations)
                return;
            foreach (IPrestationEtat prestationEtat in demande.MetaDonneesPolitiquePrestation.EtatEnCours)
            {
                PrestationEtatEnCoursCaptureur.PrestationEtatCapture etatCapture;
                if (etatEnCoursCapture.TryGetCapture(prestationEtat, out etatCapture))
                {
                    // A captured default or mandatory selection is restored as a user selection,
                    // so the choice survives even if the new defaults no longer select that
                    // service.
                    prestationEtat.EstSelectionneeParUtilisateur = etatCapture.EstSelectionneeParUtilisateur || etatCapture.EstSelectionneeParDefaut || etatCapture.EstSelectionneeParObligation;
                    prestationEtat.ForceDeselectionneeParUtilisateur = etatCapture.ForceDeselectionneeParUtilisateur;
                    prestationEtat.Couvertures.ValeurSelectionneeParUtilisateur = etatCapture.CouvertureSelectionnee;
                    prestationEtat.Franchises.ValeurSelectionneeParUtilisateur = etatCapture.FranchiseSelectionnee;
                    prestationEtat.Garanties.ValeurSelectionneeParUtilisateur = etatCapture.GarantieSelectionnee;
                    prestationEtat.NiveauxPrix.ValeurSelectionneeParUtilisateur = etatCapture.NiveauPrixSelectionne;
                    prestationEtat.TranchesAge.ValeurSelectionneeParUtilisateur = etatCapture.TrancheAgeSelectionnee;
                    // Optional child states are restored only when both the live state and the
                    // capture carry them, and each child is matched by its metadata code;
                    // unmatched children keep their current values.
                    if (prestationEtat.APrestationOptionnelleEtat && etatCapture.APrestationOptionnelleEtatCaptures)
                    {
                        foreach (IPrestationEtat etatEnfant in prestationEtat.PrestationsOptionnellesEtats)
                        {
                            PrestationEtatEnCoursCaptureur.PrestationEtatCapture etatEnfantCapture;
                            if (etatCapture.PrestationOptionnelleEtatCaptures.TryGetValue(etatEnfant.Metadata.Code, out etatEnfantCapture))
                            {
                                etatEnfant.EstSelectionneeParUtilisateur = etatEnfantCapture.EstSelectionneeParUtilisateur || etatEnfantCapture.EstSelectionneeParDefaut || etatEnfantCapture.EstSelectionneeParObligation;
                                etatEnfant.ForceDeselectionneeParUtilisateur = etatEnfantCapture.ForceDeselectionneeParUtilisateur;
                                etatEnfant.Couvertures.ValeurSelectionneeParUtilisateur = etatEnfantCapture.CouvertureSelectionnee;
                                etatEnfant.Franchises.ValeurSelectionneeParUtilisateur = etatEnfantCapture.FranchiseSelectionnee;
                                etatEnfant.Garanties.ValeurSelectionneeParUtilisateur = etatEnfantCapture.GarantieSelectionnee;
                                etatEnfant.NiveauxPrix.ValeurSelectionneeParUtilisateur = etatEnfantCapture.NiveauPrixSelectionne;
                                etatEnfant.TranchesAge.ValeurSelectionneeParUtilisateur = etatEnfantCapture.TrancheAgeSelectionnee;
                            }
                        }
                    }
                }
            }
            // Runs only after every captured choice has been written back, so it sees the restored
            // selections.
            this.MiseAJourEtatEnCoursSiNecessaire(demande, metaDonneesManipulateur, result);
        }

        /// <summary>
        /// Marks each package's own service state as selected by default, based on the default
        /// flags of the services it contains.
        /// </summary>
        private static void MiseAjourPackagesPrestasParDefaut(IDemande demande)
        {
            List<IPackagePrestation> packagesPresta = demande.MetaDonneesPolitiquePrestation.PackagesPrestasEnCours;
            List<IPrestationEtat> etatEnCours = demande.MetaDonneesPolitiquePrestation.EtatEnCours;
            packagesPresta.ForEach(packagePrestaEnCours =>
            {
                // A package appears among the service states under its package code; packages
                // without such a state are skipped.
                IPrestationEtat prestationPackEtat = etatEnCours.Find(pre => pre.Metadata.Code == packagePrestaEnCours.CodePackage);
                List<IPrestationEtat> prestasEnCoursDansLePack = etatEnCours.Where(p => 
                    packagePrestaEnCours.EstPrestaCommercialeDansLePackage(p.Metadata.Code, p.Metadata.TypeApplicationPrestation)).ToList();
                if (prestationPackEtat == null)
                    return;

                List<IPrestationEtat> prestasHorsAssurancePersonneDansLePack = prestasEnCoursDansLePack.Where(p => !p.Metadata.EstUneAssuranceDePersonne).ToList();
                List<IPrestationEtat> assurancePersonneDansLePack = prestasEnCoursDansLePack.Where(p => p.Metadata.EstUneAssuranceDePersonne).ToList();
                // All() is true on an empty list, so a package holding only personal insurance
                // depends on the insurance check alone.
                bool prestasSelectionneesParDefaut = prestasHorsAssurancePersonneDansLePack.All(p => p.EstSelectionneeParDefaut);
                bool assuranceSelectionneeParDefaut = assurancePersonneDansLePack.Any(p => p.EstSelectionneeParDefaut);
                // Example: non-insurance A and B both default, insurance X not default and Y
                // default gives true; if neither X nor Y were default it gives false. With no
                // insurance in the package only the A and B check counts.
                bool estSelectionneParDefaut = !assurancePersonneDansLePack.Any() ? prestasSelectionneesParDefaut : prestasSelectionneesParDefaut & assuranceSelectionneeParDefaut;
                prestationPackEtat.EstSelectionneeParDefaut = estSelectionneParDefaut;
            });
        }

        /// <summary>
        /// A state is flagged when its code appears in the list; codes match exactly, and an empty
        /// list clears every flag.
        /// </summary>
        private static void MiseAJourPrestationsContenuesDansPlusieursPacks(
            IDemande demande,
            List<string> listeCodePrestaEnDoublons)
        {
            demande.MetaDonneesPolitiquePrestation.EtatEnCours.ForEach(p => p.EstUnePrestaContenuDansPlusieursPacks = listeCodePrestaEnDoublons.Any(presta => presta == p.Metadata.Code));
        }

        /// <summary>
        /// Decides for each package whether it is complete and active, and mirrors that onto the
        /// package's service state and its member states.
        /// </summary>
        private void MiseAjourPackagesPrestasSelectionne(IDemande demande)
        {
            List<IPrestationEtat> etatEnCours = demande.MetaDonneesPolitiquePrestation.EtatEnCours;
            // Active packages are taken first, and the order is fixed by ToList before any
            // EstActif value changes, so they get the first claim on shared services.
            demande.MetaDonneesPolitiquePrestation.PackagesPrestasEnCours.OrderByDescending(pack => pack.EstActif).ToList().ForEach(packPrestationEnCours =>
            {
                List<IPrestationEtat> prestasPackage = etatEnCours.Where(prestasEnCours => 
                    packPrestationEnCours.EstPrestaCommercialeDansLePackage(prestasEnCours.Metadata.Code, prestasEnCours.Metadata.TypeApplicationPrestation)).ToList();
                IPrestationEtat prestationPackage = etatEnCours.Find(p => p.Metadata.Code == packPrestationEnCours.CodePackage);
                if (prestasPackage.Count == 0 || prestationPackage == null)
                    return;

                // && binds tighter than ||: personal insurance is kept only when its application
                // type is the contracting one, and any other service is kept; then it must be
                // applicable, not excluded, and not already claimed by an earlier package in this
                // pass.
                List<IPrestationEtat> prestasRetenuesDansLePack = prestasPackage.Where(p =>
                    p.Metadata.EstUneAssuranceDePersonne && ReferentielRepository.TypesApplicationPrestation.EstContractant(p.Metadata.TypeApplicationPrestation) || !p.Metadata.EstUneAssuranceDePersonne).ToList().Where(p =>
                    p.EstApplicable && !p.EstExclue && !p.EstUnePrestaDejaDansUnPack).ToList();
                // Complete means every commercial service of the package survived the filter. For
                // example, three package services with one excluded gives 2 against 3, so the
                // package is incomplete and inactive.
                bool packComplet = packPrestationEnCours.PrestasCommercialesPackage.Count() == prestasRetenuesDansLePack.Count;
                bool packActif = packComplet && prestasRetenuesDansLePack.All(p => p.EstSelectionnee);
                packPrestationEnCours.EstComplet = packComplet;
                prestationPackage.EstUnPackageComplet = packComplet;
                packPrestationEnCours.EstActif = packActif;
                // An inactive package is force-deselected and an active one is selected, so its
                // service state always follows the computed result.
                prestationPackage.ForceDeselectionneeParUtilisateur = !packActif;
                prestationPackage.EstSelectionneeParUtilisateur = packActif;
                // Member states of an incomplete package keep their previous in-package flags.
                if (!packPrestationEnCours.EstComplet)
                    return;
                prestasPackage.ForEach(p =>
                {
                    p.EstDansUnPackageSelectionne = packPrestationEnCours.EstActif;
                    // A shared service in an active package is claimed here, so a later package in
                    // this loop filters it out and cannot be complete with it.
                    p.EstUnePrestaDejaDansUnPack = p.EstUnePrestaContenuDansPlusieursPacks && packPrestationEnCours.EstActif;
                });
            });
            // The claim flag only lives for this pass and is reset so the next run starts with no
            // services claimed.
            etatEnCours.ForEach(presta => presta.EstUnePrestaDejaDansUnPack = false);
        }

        /// <summary>
        /// Pairs each package code with its service codes. Distinct drops repeats inside one
        /// package, so only codes found in two or more different packages are returned; for
        /// example, P1 {A,B} and P2 {B,C} give ["B"].
        /// </summary>
        private static List<string> ObtenirCodesPrestationsContenuesDansPlusieursPacks(IDemande demande)
        {
            return demande.MetaDonneesPolitiquePrestation.PackagesPrestasEnCours
                .SelectMany(presta => presta.PrestasCommercialesPackage, (pack, presta) => new
                {
                    pack = pack,
                    presta = presta
                })
                .Select(codePackageWithPresta => new
                {
                    CodePack = codePackageWithPresta.pack.CodePackage,
                    CodePresta = codePackageWithPresta.presta.Metadata.Code
                })
                .Distinct()
                .GroupBy(pack => pack.CodePresta, pack => pack.CodePack)
                .Where(p => p.Count() > 1)
                .Select(p => p.Key)
                .ToList();
        }
    }
}
