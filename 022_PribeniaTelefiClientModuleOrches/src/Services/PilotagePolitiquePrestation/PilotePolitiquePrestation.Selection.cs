/*
 * Handles user choices on the prestation states of a demande: optional prestations, main
 * prestations and packages, and age bands. It also resets those choices, installs the prestation
 * policies, checks incompatibilities and builds eligible packages. Each public handler gets the
 * demande's manipulator, looks up the state row in EtatEnCours by code and application type, calls
 * ResetFlags and changes only user-selection flags. Every exit path of the bool handlers returns
 * the result of NotifieChangementMontantPrestationSiNecessaire. The state rows in
 * MetaDonneesPolitiquePrestation and the packages in PackagesPrestasEnCours are shared and changed
 * in place. EstDansUnPackage, set while building packages, is later read when a selection decides
 * whether a package is complete.
 */
using Pribenia.Telefi.Bo;
using Pribenia.Telefi.Bo.PolPresta;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects;
using Common.Logging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrestation
{
    public partial class PilotePolitiquePrestation
    {
        /// <summary>
        /// Prestation optionnelle désélectionné
        /// </summary>
        /// <param name="prestationCode">Code de la prestation principale</param>
        /// <param name="typeApplicationPrestation">Type d'application de la prestation</param>
        /// <param name="prestationOptionnelleCode">Code de la prestation optionnelle</param>
        /// <param name="demande">Demande en cours</param>
        /// <param name="result">Variable de retour indiquant si la remarque optionnelle renseignée est obligatoire</param>
        public bool PrestationOptionnelleDeselectionne(string prestationCode, ITypeApplicationPrestation typeApplicationPrestation,
                    string prestationOptionnelleCode, IDemande demande, PropertyChangerResult result)
        {
            Logger.Trace(_ => _("PilotePrestation.PrestationOptionnelleDeselectionne('{0}', '{1}', '{2}') a été appelé.",
                                prestationCode,
                                prestationOptionnelleCode,
                                typeApplicationPrestation));

            // The same manipulator instance is passed to both ResetFlags and the final
            // notification, so both work on one object.
            var metaDonneesPolitiqueTarifManipulateur = demande.GetMetaDonneesManipulateur();

            var prestation = demande.MetaDonneesPolitiquePrestation
                              .EtatEnCours.Find(prestationCode, typeApplicationPrestation);

            // ResetFlags runs before any early exit, so the flags are reset even when the
            // prestation or its option is not found.
            ResetFlags(metaDonneesPolitiqueTarifManipulateur, result);

            // When the main row is missing or has no optional states, nothing is changed, but the
            // notification is still made and its value returned.
            if (prestation == default(IPrestationEtat) || !prestation.APrestationOptionnelleEtat)
            {
                return NotifieChangementMontantPrestationSiNecessaire(demande, metaDonneesPolitiqueTarifManipulateur, result);
            }

            // The optional prestation is searched with the same application type as the main
            // prestation, not one of its own.
            var prestationOptionnelle = prestation.PrestationsOptionnellesEtats
                                                   .Find(prestationOptionnelleCode, typeApplicationPrestation);

            if (prestationOptionnelle == default(IPrestationEtat))
            {
                return NotifieChangementMontantPrestationSiNecessaire(demande, metaDonneesPolitiqueTarifManipulateur, result);
            }

            // Only the user-selection flag is cleared; an unknown optional code leaves every row
            // untouched.
            prestationOptionnelle.EstSelectionneeParUtilisateur = false;

            return NotifieChangementMontantPrestationSiNecessaire(demande, metaDonneesPolitiqueTarifManipulateur, result);
        }

        /// <summary>
        /// Prestation optionnelle selecctionné
        /// </summary>
        /// <param name="prestationCode">Code de la prestation principale</param>
        /// <param name="typeApplicationPrestation">Type d'application de la prestation</param>
        /// <param name="prestationOptionnelleCode">Code de la prestation optionnelle</param>
        /// <param name="demande">Demande en cours</param>
        /// <param name="result">Variable de retour indiquant si la remarque optionnelle renseignée est obligatoire</param>
        public bool PrestationOptionnelleSelectionne(string prestationCode, ITypeApplicationPrestation typeApplicationPrestation,
                    string prestationOptionnelleCode, IDemande demande, PropertyChangerResult result)
        {
            Logger.Trace(_ => _("PilotePrestation.PrestationOptionnelleSelectionne('{0}', '{1}', '{2}') a été appelé.",
                                prestationCode,
                                prestationOptionnelleCode,
                                typeApplicationPrestation));

            var metaDonneesPolitiqueTarifManipulateur = demande.GetMetaDonneesManipulateur();

            var prestation = demande.MetaDonneesPolitiquePrestation
                              .EtatEnCours.Find(prestationCode, typeApplicationPrestation);

            // Reset happens before the lookups are checked, as in the deselection handler, so
            // every call ends in exactly one notification.
            ResetFlags(metaDonneesPolitiqueTarifManipulateur, result);

            if (prestation == default(IPrestationEtat) || !prestation.APrestationOptionnelleEtat)
            {
                return NotifieChangementMontantPrestationSiNecessaire(demande, metaDonneesPolitiqueTarifManipulateur, result);
            }

            var prestationOptionnelle = prestation.PrestationsOptionnellesEtats
                                                   .Find(prestationOptionnelleCode, typeApplicationPrestation);

            if (prestationOptionnelle == default(IPrestationEtat))
            {
                return NotifieChangementMontantPrestationSiNecessaire(demande, metaDonneesPolitiqueTarifManipulateur, result);
            }

            // Mirror of the deselection handler: only EstSelectionneeParUtilisateur is set, and
            // all other flags on the optional row are left as they were.
            prestationOptionnelle.EstSelectionneeParUtilisateur = true;

            return NotifieChangementMontantPrestationSiNecessaire(demande, metaDonneesPolitiqueTarifManipulateur, result);

        }

        /// <summary>
        /// Prestation selectionné
        /// </summary>
        /// <param name="prestationCode">Code de la prestation</param>
        /// <param name="typeApplicationPrestation">Type d'application de la prestation</param>
        /// <param name="demande">Demande en cours</param>
        /// <param name="result">Variable de retour indiquant si la remarque optionnelle renseignée est obligatoire</param>
        public bool PrestationSelectionne(string prestationCode, ITypeApplicationPrestation typeApplicationPrestation, IDemande demande, PropertyChangerResult result)
        {
            Logger.Trace(_ => _("PilotePrestation.PrestationSelectionne('{0}', '{1}') a été appelé.", prestationCode, typeApplicationPrestation));

            var metaDonneesPolitiqueTarifManipulateur = demande.GetMetaDonneesManipulateur();

            var prestation = demande.MetaDonneesPolitiquePrestation
                              .EtatEnCours.Find(prestationCode, typeApplicationPrestation);

            // The full state list is kept so the package branch and the completeness check below
            // can walk every row, not just the found one.
            var prestationsEtatEnCours = demande.MetaDonneesPolitiquePrestation.EtatEnCours;

            ResetFlags(metaDonneesPolitiqueTarifManipulateur, result);

            // A row that already reports EstSelectionnee is not touched again; the handler only
            // notifies.
            if (prestation == default(IPrestationEtat) || prestation.EstSelectionnee)
            {
                return NotifieChangementMontantPrestationSiNecessaire(demande, metaDonneesPolitiqueTarifManipulateur, result);
            }

            //Gestion du package
            if (prestation.EstUnPackage)
            {
                // The package is matched on its code alone, without the application type used for
                // the row lookup.
                var package = demande.MetaDonneesPolitiquePrestation.PackagesPrestasEnCours
                                     .Find(p => p.CodePackage == prestationCode);

                if (package == default(IPackagePrestation))
                {
                    // A package row with no matching entry in PackagesPrestasEnCours changes
                    // nothing.
                    return NotifieChangementMontantPrestationSiNecessaire(demande, metaDonneesPolitiqueTarifManipulateur, result);
                }

                // Copied once into a list so the membership test inside the loop works on a fixed
                // set of prestations.
                var prestasContenuDansPackageSelectionne = package.PrestasCommercialesPackage.ToList();

                // Walks every state row, including rows of other application types, and matches
                // package content by metadata code.
                prestationsEtatEnCours.ForEach(p =>
                {
                    //La liste des prestas contenues dans le package selectionné
                    //sont bien inclus dans l'état en cours
                    var ePrestaContenueDansPackage = prestasContenuDansPackageSelectionne
                        .Select(s => s.Metadata.Code).Contains(p.Metadata.Code);
                    if (ePrestaContenueDansPackage)
                    {
                        // A contained row is forced only when its application type fits its kind:
                        // a personal insurance on Contractant, or anything else on Bien. This is
                        // the same rule used when building packages. For example, a
                        // personal-insurance code present on both a Bien and a Contractant row
                        // marks only the Contractant row.
                        var bEstUnPackageAvecAssuranceContractant = p.Metadata.EstUneAssuranceDePersonne
                                                                    && p.Metadata.TypeApplicationPrestation == ReferentielRepository.TypesApplicationPrestation.Contractant;

                        var bEstUnPackageAvecAssuranceBien = !p.Metadata.EstUneAssuranceDePersonne
                                                             && p.Metadata.TypeApplicationPrestation == ReferentielRepository.TypesApplicationPrestation.Bien;

                        if (bEstUnPackageAvecAssuranceContractant || bEstUnPackageAvecAssuranceBien)
                        {
                            // The row is marked as inside a selected package, any forced
                            // deselection is cleared and it counts as chosen by the user.
                            p.EstDansUnPackageSelectionne = true;
                            p.ForceDeselectionneeParUtilisateur = false;
                            p.EstSelectionneeParUtilisateur = true;
                        }
                    }

                    // The package's own row, matched by code, is selected here; the found row was
                    // not flagged directly in this branch.
                    if (p.Metadata.Code == prestationCode)
                    {
                        p.ForceDeselectionneeParUtilisateur = false;
                        p.EstSelectionneeParUtilisateur = true;
                    }
                });

                package.EstActif = true;

                // The package branch returns here after activating the package, so the
                // completeness check below is skipped for packages.
                return NotifieChangementMontantPrestationSiNecessaire(demande, metaDonneesPolitiqueTarifManipulateur, result);
            }

            // A plain prestation is marked as chosen before the count below, so it already counts
            // among the selected rows.
            prestation.EstSelectionneeParUtilisateur = true;

            //Gestion package
            if (prestationsEtatEnCours.Where(p => p.EstSelectionnee && !p.EstUnPackage).Count() > 1)
            {
                // recherche des prestas appartenant à des packages parmis les prestas actives
                var prestasActives = prestationsEtatEnCours.Where(p => p.EstSelectionnee && p.EstDansUnPackage).ToList();
                // Counts selected rows that belong to some package; this is compared against the
                // package's composition below.
                var countPrestasActives = prestasActives.Count();

                // recherche du package auquel appartiennent les prestas actives
                var packageActif = demande.MetaDonneesPolitiquePrestation.PackagesPrestasEnCours.Find(pack => pack.SontPrestaCommercialesDansLePackage(prestasActives));

                // If no package contains all the active rows, its EstActif state is left
                // unchanged.
                if (packageActif == default(IPackagePrestation))
                {
                    return NotifieChangementMontantPrestationSiNecessaire(demande, metaDonneesPolitiqueTarifManipulateur, result);
                }

                // recherche de particularités dans le package actif : 
                bool packageContientContractant = packageActif.PrestasCommercialesPackage.Any(p => p.Metadata.EstUneAssuranceDePersonne);
                // Counts the non-personal prestations in the package, including repeats of the
                // same code.
                int countPrestasVolet1 = packageActif.PrestasCommercialesPackage.Where(p => !p.Metadata.EstUneAssuranceDePersonne).Count();
                // Personal-insurance prestations are counted by distinct code, so one code listed
                // several times counts once.
                int countPrestasDifferentesContractants = packageActif.PrestasCommercialesPackage.Where(p => p.Metadata.EstUneAssuranceDePersonne).Select(pack => pack.Metadata.Code).Distinct().Count();

                // si package contient un contractant, on prend soin de compter le nombre de contractant différents : une prestation peut appartenir à plusieurs packages, il faut alors différencier les codes
                bool packageActifComplet = packageContientContractant ? countPrestasActives >= countPrestasVolet1 + countPrestasDifferentesContractants : countPrestasActives >= countPrestasVolet1;

                // EstActif is assigned both ways, so adding a prestation can also switch a package
                // off. For example, with 2 non-personal and 1 distinct personal prestation, 3
                // active rows give true and 2 give false.
                packageActif.EstActif = packageActifComplet;
            }

            return NotifieChangementMontantPrestationSiNecessaire(demande, metaDonneesPolitiqueTarifManipulateur, result);
        }

        /// <summary>
        /// Mettre LES états des prestations en cours
        /// </summary>
        /// <param name="demande">Demande en cours</param>
        /// <param name="result">Variable de retour indiquant si la remarque optionnelle renseignée est obligatoire</param>
        public void RemiseAZeroEtatEnCours(IDemande demande, PropertyChangerResult result)
        {
            // Resets user choices on all rows; unlike the handlers, it neither calls ResetFlags
            // nor notifies.
            var metaDonneesPolitiqueTarifManipulateur = demande.GetMetaDonneesManipulateur();

            //Manipulation des prestations principales
            foreach (var prestaEtat in demande.MetaDonneesPolitiquePrestation
                                      .EtatEnCours.Where(p => !p.EstUnPackage))
            {
                // Package rows are skipped in this loop and reset separately below.
                PrestationEtatAnnuleMiseAJourUtilisateur(prestaEtat);

                // Optional states are reset only on rows that report having them.
                if (prestaEtat.APrestationOptionnelleEtat)
                {
                    foreach (var prestationOptionnelEtat in prestaEtat.PrestationsOptionnellesEtats)
                    {
                        PrestationEtatAnnuleMiseAJourUtilisateur(prestationOptionnelEtat);
                    }
                }
            }

            // Package rows carry the user's selection too and are reset as well.
            foreach (var packageEtat in demande.MetaDonneesPolitiquePrestation
                                      .EtatEnCours.Where(p => p.EstUnPackage))
            {
                // Package rows are reset in a second pass, after every non-package row and its
                // options.
                PrestationEtatAnnuleMiseAJourUtilisateur(packageEtat);
            }

            // Cleared last, once every row has been reset, so the manipulator no longer reports
            // user changes.
            metaDonneesPolitiqueTarifManipulateur.UtilisateurAModifierPrestations = false;
        }

        public void SetPolitiquesPrestation(IDemande demande, IPolitiquePrestationContainer politiquesPrestation)
        {
            // A fresh local result is used and never returned, so callers cannot see what the
            // category update reported.
            PropertyChangerResult result = new PropertyChangerResult();

            var metaDonneesPolitiquePrestationManipulateur = demande.GetMetaDonneesManipulateur();

            metaDonneesPolitiquePrestationManipulateur.PolitiquesPrestation = politiquesPrestation;

            // The policies are stored before the category update so that the update works with the
            // new container.
            MiseAJourCategorieAffaireSiNecessaire(demande, metaDonneesPolitiquePrestationManipulateur, result);
        }

        /// <summary>
        /// Tranche d'age ADP selecctionné
        /// </summary>
        /// <param name="prestationCode">Code de la prestation</param>
        /// <param name="typeApplicationPrestation">Type d'application de la prestation</param>
        /// <param name="trancheAgeCode">Code de la tranche d'age</param>
        /// <param name="demande">Demande en cours</param>
        /// <param name="result">Variable de retour indiquant si la remarque optionnelle renseignée est obligatoire</param>
        public bool TrancheAgeADPSelectionne(string prestationCode, ITypeApplicationPrestation typeApplicationPrestation,
                    string trancheAgeCode, IDemande demande, PropertyChangerResult result)
        {
            Logger.Trace(_ => _("PilotePrestation.TrancheAgeADPSelectionne('{0}', '{1}', '{2}') a été appelé.",
                                prestationCode,
                                typeApplicationPrestation,
                                trancheAgeCode));

            var metaDonneesPolitiqueTarifManipulateur = demande.GetMetaDonneesManipulateur();

            var prestation = demande.MetaDonneesPolitiquePrestation
                              .EtatEnCours.Find(prestationCode, typeApplicationPrestation);

            ResetFlags(metaDonneesPolitiqueTarifManipulateur, result);

            // Only rows whose metadata declares age bands accept a band choice; otherwise the call
            // only notifies.
            if (prestation == default(IPrestationEtat) || !prestation.Metadata.ATrancheAge)
            {
                return NotifieChangementMontantPrestationSiNecessaire(demande, metaDonneesPolitiqueTarifManipulateur, result);
            }

            // The band is matched with string.Equals, an exact ordinal comparison, against the
            // metadata bands.
            var trancheAgeADPtoSelectionne = prestation.Metadata.TranchesAge.Find(
                t => string.Equals(trancheAgeCode, t.Code));

            // The lookup result is stored as it is; a code that matches no band is not rejected
            // here.
            prestation.TranchesAge.ValeurSelectionneeParUtilisateur = trancheAgeADPtoSelectionne;

            return NotifieChangementMontantPrestationSiNecessaire(demande, metaDonneesPolitiqueTarifManipulateur, result);
        }

        #region Control methods

        /// <summary>
        /// Assure que la prestation demandée (prestationEtat) est compatible avec celle sélectionnée
        /// </summary>
        /// <param name="prestationEtat"></param>
        /// <param name="prestationEtatsATester"></param>
        /// <returns></returns>
        private bool APrestationsIncompatibles(IPrestationEtat prestationEtat, IEnumerable<IPrestationEtat> prestationEtatsATester)
        {
            // The tested rows are read only when the metadata declares incompatibilities; an empty
            // list gives false.
            return prestationEtat.Metadata.APrestationIncompatible
                && prestationEtatsATester.Any(p => prestationEtat.Metadata.EstIncompatibleAvecPrestation(p.Metadata));
        }

        private bool APrestationsIncompatibles(IPrestationEtat prestationEtat, IPrestationEtat prestationEtatATester)
        {
            // Wraps a single row in an array so both overloads apply one rule.
            return APrestationsIncompatibles(prestationEtat, new[] { prestationEtatATester });
        }

        /// <summary>
        /// Returns one package for each commercial pack whose listed prestations all have a
        /// matching eligible row. Matching rows are flagged EstDansUnPackage along the way.
        /// </summary>
        private List<IPackagePrestation> ObtenirPackageElligibleAvecPrestasComElligibles(IDemande demande)
        {
            var packages = new List<IPackagePrestation>();

            // Packs come from the reference repository, while eligibility comes from the demande's
            // current state rows.
            var packagesCommercialisables = ReferentielRepository.PackPrestationsCommercialeContainer.GetAll();
            var prestationsCommercialesElligibles = demande.MetaDonneesPolitiquePrestation.EtatEnCours;

            // A null or empty catalogue gives an empty list before anything is logged or flagged.
            if (packagesCommercialisables == null || !packagesCommercialisables.Any())
            {
                return packages;
            }
            Logger.InfoFormat("L'ensemble des packages commercialisés est  " + string.Join(", ", packagesCommercialisables.Select(p => p.Code)));

            foreach (var pack in packagesCommercialisables)
            {
                // A row belongs to the pack when its code is listed and its application type fits
                // its kind: Contractant for personal insurance, Bien otherwise.
                var presComInPack = prestationsCommercialesElligibles.Where(p =>
                {
                    if (pack.PrestationsCommerciales.Select(pr => pr.CodePrestationCommerciale).Contains(p.Metadata.Code))
                    {
                        if (!p.Metadata.EstUneAssuranceDePersonne)
                        {
                            return p.Metadata.TypeApplicationPrestation == ReferentielRepository.TypesApplicationPrestation.Bien;
                        }

                        return p.Metadata.TypeApplicationPrestation == ReferentielRepository.TypesApplicationPrestation.Contractant;
                    }

                    return false;
                }).ToList();

                // A pack is kept only when the number of matching rows equals the number of
                // prestations it lists. For example, a pack of 3 with 2 matching rows is skipped.
                if (presComInPack.Count == pack.PrestationsCommerciales.Count)
                {
                    presComInPack.ForEach(p =>
                    {
                        // This flag is written on the shared state rows, not on copies, and is
                        // later read by PrestationSelectionne.
                        p.EstDansUnPackage = true;
                    });

                    // A synthetic package row is created with Bien as its application type, a
                    // description listing the labels and the sums of its rows' amounts. For
                    // example, TTC amounts of 10 and 15 give 25.
                    var prestaPackPresta = new PrestationPackageEtat(new PrestationMetadata(pack.Code, pack.Text,
                                                                                            "Ce package contient : " +
                                                                                            string.Join(", ", pack.PrestationsCommerciales.Select(p => p.Libelle)),
                                                                                            ReferentielRepository.TypesApplicationPrestation.Bien))
                    {
                        EstUnPackage = true,
                        PrestationsOptionnellesEtats = new List<IPrestationEtat>(),
                        MontantPrestationTTC = presComInPack.Sum(p => p.MontantPrestationTTC),
                        MontantPrestationHT = presComInPack.Sum(p => p.MontantPrestationHT)
                    };

                    // Links the pack code, the synthetic row and the contained rows;
                    // PrestationSelectionne reads the contained rows.
                    var package = new PackagePrestation
                    {
                        CodePackage = pack.Code,
                        PackageEtat = prestaPackPresta,
                        PrestasCommercialesPackage = presComInPack,
                    };

                    packages.Add(package);
                }
            }

            // The packages are only returned; they are not stored on the demande here.
            return packages;
        }
        #endregion
    }
}
