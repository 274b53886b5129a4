/*
 * Keeps the prestation states of a demande in step with user choices, price-policy changes and
 * saved tariffs, and reports whether the prestation amounts changed. Each entry point gets the
 * metadata manipulator from the demande, often resets its flags, and then changes the lists held
 * on demande.MetaDonneesPolitiquePrestation: EtatEnCours for the current prestation states and
 * PackagesPrestasEnCours for packages. Most mutating entry points end with
 * NotifieChangementMontantPrestationSiNecessaire, and most of them return its boolean. The
 * component is a single instance, and its fields hold only injected collaborators, so all per-call
 * state travels in the demande and the PropertyChangerResult.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pribenia.Telefi.Bo.PolPresta;
using Pribenia.Telefi.Client.Infrastructure;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix;
using Pribenia.Telefi.Bo.PolPrix;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrestation
{

   [InversionOfControlComponent(ComponentLifeCycle.SingleInstance, ComponentServiceType.ImplementationOnly)]
   public partial class PilotePolitiquePrestation
   {
      /// <summary>
      /// Raised through OnMontantPrestationChanged, which wraps the PropertyChangerResult in
      /// OrchestrateurResultEventArgs for subscribers.
      /// </summary>
      public event EventHandler<OrchestrateurResultEventArgs> MontantPrestationChanged;
      /// <summary>
      /// Supplies the type-application and tiers-role lookups that the GetPrestationsTechnique
      /// methods use to pick a prestation scope.
      /// </summary>
      private readonly IReferentielRepository ReferentielRepository;
      private readonly PolitiquePrestationFinder PolitiquePrestationFinder;
      private readonly PolitiquePrestationConverter PolitiquePrestationConverter;
      private readonly PrestationEvaluationResultatProvider PrestationEvaluationResultatProvider;
      private readonly PrestationMontantCalculateur PrestationMontantCalculateur;
      private readonly PilotePolitiquePrestationPropertyChangedTester Tester;
      private readonly PilotePolitiquePrestationDetailsProvider DetailsProvider;
      private readonly PrestationRechargeurDetailsProvider RechargeurDetailsProvider;
      /// <summary>
      /// Used only by PermutationPrestationContractantCocontractant to swap contractant and
      /// co-contractant prestations.
      /// </summary>
      private readonly PrestationPermutator Permutator;
      private readonly PrestationEtatEnCoursCaptureur PrestationEtatEnCoursCaptureur;
      private readonly IPolitiquePrixService _politiquePrixService;

      /// <summary>
      /// Every dependency is mandatory: a null argument throws ArgumentNullException naming that
      /// parameter, so a half-built instance cannot exist.
      /// </summary>
      public PilotePolitiquePrestation(IReferentielRepository referentielRepository, PolitiquePrestationFinder politiquePrestationFinder, PolitiquePrestationConverter politiquePrestationConverter, PrestationEvaluationResultatProvider prestationEvaluationResultatProvider, PrestationMontantCalculateur prestationMontantCalculateur,
                                       PilotePolitiquePrestationPropertyChangedTester tester, PilotePolitiquePrestationDetailsProvider detailsProvider, PrestationRechargeurDetailsProvider rechargeurDetailsProvider, PrestationPermutator permutator, PrestationEtatEnCoursCaptureur prestationEtatEnCoursCaptureur, IPolitiquePrixService politiquePrixService)
      {
         ReferentielRepository = referentielRepository ?? throw new ArgumentNullException(nameof(referentielRepository));
         PolitiquePrestationFinder = politiquePrestationFinder ?? throw new ArgumentNullException(nameof(politiquePrestationFinder));
         PolitiquePrestationConverter = politiquePrestationConverter ?? throw new ArgumentNullException(nameof(politiquePrestationConverter));
         PrestationEvaluationResultatProvider = prestationEvaluationResultatProvider ?? throw new ArgumentNullException(nameof(prestationEvaluationResultatProvider));
         PrestationMontantCalculateur = prestationMontantCalculateur ?? throw new ArgumentNullException(nameof(prestationMontantCalculateur));
         Tester = tester ?? throw new ArgumentNullException(nameof(tester));
         DetailsProvider = detailsProvider ?? throw new ArgumentNullException(nameof(detailsProvider));
         RechargeurDetailsProvider = rechargeurDetailsProvider ?? throw new ArgumentNullException(nameof(rechargeurDetailsProvider));
         Permutator = permutator ?? throw new ArgumentNullException(nameof(permutator));
         PrestationEtatEnCoursCaptureur = prestationEtatEnCoursCaptureur ?? throw new ArgumentNullException(nameof(prestationEtatEnCoursCaptureur));
         _politiquePrixService = politiquePrixService ?? throw new ArgumentNullException(nameof(politiquePrixService));
      }

      /// <summary>
      /// The null check makes raising with no subscribers a no-op instead of a
      /// NullReferenceException.
      /// </summary>
      protected void OnMontantPrestationChanged(PropertyChangerResult result)
      {
         if (MontantPrestationChanged != null)
         {
            MontantPrestationChanged(this, new OrchestrateurResultEventArgs(result));
         }
      }

      /// <summary>
      /// Runs the full recalculation after a change on the demande and returns whether prestation
      /// amounts changed. The order matters: the policy in force and the business category are
      /// refreshed before default prestations are planned, and package handling runs only after
      /// that planning. Possible policies are refreshed last, just before the notification.
      /// </summary>
      public bool AChangerMontantPrestations(IDemande demande, PropertyChangerResult result)
      {
         IMetaDonneesPolitiquePrestationManipulateur metaDonneesManipulateur = demande.GetMetaDonneesManipulateur();
         // Passes false as the last argument, unlike the selection handlers, which call the
         // two-argument form.
         ResetFlags(metaDonneesManipulateur, result, false);

         MiseAJourPolitiquePrestationEnCoursSiNecessaire(demande, metaDonneesManipulateur, result, false);
         MiseAJourCategorieAffaireSiNecessaire(demande, metaDonneesManipulateur, result);

         // Planification de l'exécution
         MiseAJourEtatEnCoursPourApplicationPrestationsParDefautSiNecessaire(demande, metaDonneesManipulateur, result);
         List<IPackagePrestation> packagesElligibles = ObtenirPackageElligibleAvecPrestasComElligibles(demande);
         // Package handling needs tariff identifiers that are present, AId false, and at least one
         // eligible package. Otherwise the package lists are left unchanged.
         if (demande?.Tarif?.Identifiants != null && !demande.Tarif.Identifiants.AId && packagesElligibles.Count > 0)
         {
            // Packages are merged first and their states pushed into EtatEnCours next, so the
            // default, multi-pack and selection steps that follow can find them.
            MiseAJourPackagesPrestasEnCours(demande, packagesElligibles);
            MiseAJourPrestationsEtatsEnCoursAvecPackageElligibles(demande, packagesElligibles);
            MiseAjourPackagesPrestasParDefaut(demande);
            List<string> codesPrestationsContenuesDansPlusieursPacks = ObtenirCodesPrestationsContenuesDansPlusieursPacks(demande);
            MiseAJourPrestationsContenuesDansPlusieursPacks(demande, codesPrestationsContenuesDansPlusieursPacks);
            MiseAjourPackagesPrestasSelectionne(demande);
         }
         MiseAJourPolitiquesPrestationPossiblesSiNecessaire(demande, result);
         return NotifieChangementMontantPrestationSiNecessaire(demande, metaDonneesManipulateur, result);
      }

      /// <summary>
      /// Appends eligible packages whose CodePackage is not yet in PackagesPrestasEnCours. Because
      /// that list is the one held by the demande's metadata, the additions change the demande
      /// directly.
      /// </summary>
      private static void MiseAJourPackagesPrestasEnCours(IDemande demande, List<IPackagePrestation> packagesElligibles)
      {
         List<IPackagePrestation> packagesExistants = demande.MetaDonneesPolitiquePrestation.PackagesPrestasEnCours;
         // On ajoute que les packages pas encore disponibles dans demande.MetaDonneesPolitiquePrestation.PackagesExistants
         packagesElligibles.ForEach(packAAjouter => {
            // The code projection is re-evaluated on each iteration, so it also catches duplicates
            // inside packagesElligibles. Example: existing [A], eligible [B, A, B] gives [A, B];
            // the first B is added and the second is then seen as present.
            if (!packagesExistants.Select(pack => pack.CodePackage).Contains(packAAjouter.CodePackage))
            {
               packagesExistants.Add(packAAjouter);
            }
         });
         // Logs the codes of every package now held, not just the ones added by this call.
         Logger.InfoFormat("les packages disponibles sur cette affaires sont  " + string.Join(", ", packagesExistants.Select(p => p.PackageEtat.Metadata.Code)));
      }

      /// <summary>
      /// Adds each eligible package's PackageEtat to the current states, skipping any that
      /// EtatEnCours already contains under IPrestationEtat's equality, so repeated runs do not
      /// duplicate package states.
      /// </summary>
      private static void MiseAJourPrestationsEtatsEnCoursAvecPackageElligibles(IDemande demande, List<IPackagePrestation> packagesElligibles)
      {
         List<IPrestationEtat> etatEnCours = demande.MetaDonneesPolitiquePrestation.EtatEnCours;
         packagesElligibles.Select(pack => pack.PackageEtat)
            .ToList()
            .ForEach(etat =>
            {
               if (!etatEnCours.Contains(etat))
               {
                  etatEnCours.Add(etat);
               }
            });
      }

      /// <summary>
      /// Restores a saved tariff's prestation policy onto the demande. The policies and the
      /// DoitChargerPolitiquePrestationPossible flag are set before the restoration steps, which
      /// read them. The notification result is discarded, and the method returns nothing.
      /// </summary>
      public void ChargementPolitiquePrestationTarifSauvegarde(IPolitiquePrestationContainer politiquePrestationContainer, IDemande demande, bool doitChargerPolitiquePrestationPossible, PropertyChangerResult result)
      {
         IMetaDonneesPolitiquePrestationManipulateur metaDonneesManipulateur = demande.GetMetaDonneesManipulateur();
         SetPolitiquesPrestation(demande, politiquePrestationContainer);
         demande.MetaDonneesPolitiquePrestation.DoitChargerPolitiquePrestationPossible = doitChargerPolitiquePrestationPossible;
         try
         {
            // Restoration follows the same order as the live path: policy in force, then business
            // category, then current states, then possible policies.
            RetablissementPourChargementPolitiquePrestationEnCours(politiquePrestationContainer, demande, metaDonneesManipulateur, doitChargerPolitiquePrestationPossible, result);
            RetablissementPourChargementCategorieAffaire(demande, metaDonneesManipulateur, result);
            RetablissementPourChargementEtatEnCours(demande, metaDonneesManipulateur, result);
            MiseAJourPolitiquesPrestationPossiblesSiNecessaire(demande, result);
            NotifieChangementMontantPrestationSiNecessaire(demande, metaDonneesManipulateur, result, false);
         }
         finally
         {
            // Runs even if a restoration step throws, so the demande always leaves loading marked
            // as user-modified and with the personal-insurance warning flag reset.
            metaDonneesManipulateur.UtilisateurAModifierPrestations = true;
            SetFlagDoitAvertirPrestationAssuranceDePersonneNonApplicable(metaDonneesManipulateur, result, false);
         }
      }

      /// <summary>
      /// Records the user's coverage choice on the matching prestation state. It looks the state up
      /// by code and application type, so the same code can exist once per scope, such as goods or
      /// contractant.
      /// </summary>
      public bool CouvertureSelectionne(string prestationCode, ITypeApplicationPrestation typeApplicationPrestation, string couvertureCode, IDemande demande, PropertyChangerResult result)
      {
         Logger.Trace(m => m("PilotePrestation.CouvertureSelectionne('{0}', '{1}', '{2}') a été appelé.", prestationCode, typeApplicationPrestation, couvertureCode));
         IMetaDonneesPolitiquePrestationManipulateur metaDonneesManipulateur = demande.GetMetaDonneesManipulateur();
         IPrestationEtat prestationEtatCourant = demande.MetaDonneesPolitiquePrestation.EtatEnCours.Find(prestationCode, typeApplicationPrestation);
         
         ResetFlags(metaDonneesManipulateur, result);

         // A missing state, or one without coverage options, still goes through the notification,
         // so callers get a consistent boolean and the flags are still reset.
         if (prestationEtatCourant == null || !prestationEtatCourant.Metadata.ACouverture)
         {
            return NotifieChangementMontantPrestationSiNecessaire(demande, metaDonneesManipulateur, result);
         }

         var couvertureMetadata = prestationEtatCourant.Metadata.Couvertures.Find(c => string.Equals(couvertureCode, c.Code));
         prestationEtatCourant.Couvertures.ValeurSelectionneeParUtilisateur = couvertureMetadata;
         // The four booleans follow the order coverage, deductible, guarantee, price level. The
         // dimension the user has just chosen is passed false and the other three true, here
         // false, true, true, true.
         ForceValeursSelectionneesParUtilisateurSiNecessaire(prestationEtatCourant, demande, false, true, true, true);

         return NotifieChangementMontantPrestationSiNecessaire(demande, metaDonneesManipulateur, result);
      }

      /// <summary>
      /// Same flow as CouvertureSelectionne, applied to the deductible dimension and its AFranchise
      /// guard.
      /// </summary>
      public bool FranchiseSelectionne(string prestationCode, ITypeApplicationPrestation typeApplicationPrestation, string franchiseCode, IDemande demande, PropertyChangerResult result)
      {
         Logger.Trace(m => m("PilotePrestation.FranchiseSelectionne('{0}', '{1}', '{2}') a été appelé.", prestationCode, typeApplicationPrestation, franchiseCode));
         IMetaDonneesPolitiquePrestationManipulateur metaDonneesManipulateur = demande.GetMetaDonneesManipulateur();
         IPrestationEtat prestationEtatCourant = demande.MetaDonneesPolitiquePrestation.EtatEnCours.Find(prestationCode, typeApplicationPrestation);

         ResetFlags(metaDonneesManipulateur, result);

         if (prestationEtatCourant == null || !prestationEtatCourant.Metadata.AFranchise)
         {
            return NotifieChangementMontantPrestationSiNecessaire(demande, metaDonneesManipulateur, result);
         }

         var franchiseMetadata = prestationEtatCourant.Metadata.Franchises.Find(f => string.Equals(franchiseCode, f.Code));
         prestationEtatCourant.Franchises.ValeurSelectionneeParUtilisateur = franchiseMetadata;
         // Deductible is the second dimension, so only the second flag is false.
         ForceValeursSelectionneesParUtilisateurSiNecessaire(prestationEtatCourant, demande, true, false, true, true);

         return NotifieChangementMontantPrestationSiNecessaire(demande, metaDonneesManipulateur, result);
      }

      /// <summary>
      /// Same flow as CouvertureSelectionne, applied to the guarantee dimension and its AGarantie
      /// guard.
      /// </summary>
      public bool GarantieSelectionne(string prestationCode, ITypeApplicationPrestation typeApplicationPrestation, string garantieCode, IDemande demande, PropertyChangerResult result)
      {
         Logger.Trace(m => m("PilotePrestation.GarantieSelectionne('{0}', '{1}', '{2}') a été appelé.", prestationCode, typeApplicationPrestation, garantieCode));
         IMetaDonneesPolitiquePrestationManipulateur metaDonneesManipulateur = demande.GetMetaDonneesManipulateur();

         IPrestationEtat prestationEtatCourant = demande.MetaDonneesPolitiquePrestation.EtatEnCours.Find(prestationCode, typeApplicationPrestation);

         ResetFlags(metaDonneesManipulateur, result);

         if (prestationEtatCourant == null || !prestationEtatCourant.Metadata.AGarantie)
         {
            return NotifieChangementMontantPrestationSiNecessaire(demande, metaDonneesManipulateur, result);
         }

         var garantieMetadata = prestationEtatCourant.Metadata.Garanties.Find(g => string.Equals(garantieCode, g.Code));
         prestationEtatCourant.Garanties.ValeurSelectionneeParUtilisateur = garantieMetadata;

         // Guarantee is the third dimension, so only the third flag is false.
         ForceValeursSelectionneesParUtilisateurSiNecessaire(prestationEtatCourant, demande, true, true, false, true);

         return NotifieChangementMontantPrestationSiNecessaire(demande, metaDonneesManipulateur, result);
      }

      /// <summary>
      /// Projects the current states that apply to the goods scope, as given by the repository's
      /// Bien application type.
      /// </summary>
      public List<PrestaPresentee> GetPrestationsTechniqueEligiblePourContratFinancementPourUnBien(IDemande demande)
      {
         return demande.MetaDonneesPolitiquePrestation.EtatEnCours.ToListOfPrestaPresentee(ReferentielRepository.TypesApplicationPrestation.Bien);
      }

      /// <summary>
      /// Maps the tiers role to an application type, checking contractant, then co-contractant,
      /// then caution, and projects the states for that scope.
      /// </summary>
      public List<PrestaPresentee> GetPrestationsTechniqueEligiblePourContratFinancementPourUnTiers(IDemande demande, ITiers tiers)
      {
         ITypeApplicationPrestation typeApplicationPrestation = null;

         if (ReferentielRepository.RolesTiers.EstContractant(tiers.RoleTiers))
         {
            typeApplicationPrestation = ReferentielRepository.TypesApplicationPrestation.Contractant;
         }
         else if (ReferentielRepository.RolesTiers.EstCoContractant(tiers.RoleTiers))
         {
            typeApplicationPrestation = ReferentielRepository.TypesApplicationPrestation.CoContractant;
         }
         else if (ReferentielRepository.RolesTiers.EstCaution(tiers.RoleTiers))
         {
            typeApplicationPrestation = ReferentielRepository.TypesApplicationPrestation.Caution;
         }

         // When the role matches none of the three checks, typeApplicationPrestation is still null
         // and is passed on as null.
         return demande.MetaDonneesPolitiquePrestation.EtatEnCours.ToListOfPrestaPresentee(typeApplicationPrestation);
      }

      /// <summary>
      /// Same flow as CouvertureSelectionne, applied to the price-level dimension. The metadata
      /// list is NiveauPrix and the state's selection holder is NiveauxPrix.
      /// </summary>
      public bool NiveauPrixSelectionne(string prestationCode, ITypeApplicationPrestation typeApplicationPrestation, string niveauPrixCode, IDemande demande, PropertyChangerResult result)
      {
         Logger.Trace(m => m("PilotePrestation.NiveauPrixSelectionne('{0}', '{1}', '{2}') a été appelé.", prestationCode, typeApplicationPrestation, niveauPrixCode));
         IMetaDonneesPolitiquePrestationManipulateur metaDonneesManipulateur = demande.GetMetaDonneesManipulateur();
         IPrestationEtat prestationEtatCourant = demande.MetaDonneesPolitiquePrestation.EtatEnCours.Find(prestationCode, typeApplicationPrestation);

         ResetFlags(metaDonneesManipulateur, result);

         if (prestationEtatCourant == null || !prestationEtatCourant.Metadata.ANiveauPrix)
         {
            return NotifieChangementMontantPrestationSiNecessaire(demande, metaDonneesManipulateur, result);
         }

         var niveauPrixMetadata = prestationEtatCourant.Metadata.NiveauPrix.Find(n => string.Equals(niveauPrixCode, n.Code));
         prestationEtatCourant.NiveauxPrix.ValeurSelectionneeParUtilisateur = niveauPrixMetadata;

         // Price level is the fourth dimension, so only the last flag is false.
         ForceValeursSelectionneesParUtilisateurSiNecessaire(prestationEtatCourant, demande, true, true, true, false);
         return NotifieChangementMontantPrestationSiNecessaire(demande, metaDonneesManipulateur, result);
      }

      /// <summary>
      /// Reacts to a new price policy by refreshing the prestation policy in force, passing true
      /// where AChangerMontantPrestations passes false. No flag reset is done first.
      /// </summary>
      public bool NotifieNouvellePolitiquePrix(PolitiquePrix politiquePrixEnCours, IDemande demande, PropertyChangerResult result)
      {
         IMetaDonneesPolitiquePrestationManipulateur metaDonneesManipulateur = demande.GetMetaDonneesManipulateur();
         MiseAJourPolitiquePrestationEnCoursSiNecessaire(demande, metaDonneesManipulateur, result, true);

         return NotifieChangementMontantPrestationSiNecessaire(demande, metaDonneesManipulateur, result);
      }

      /// <summary>
      /// Delegates the swap to the permutator, then notifies. The boolean from the notification is
      /// not returned.
      /// </summary>
      public void PermutationPrestationContractantCocontractant(IDemande demande, PropertyChangerResult result)
      {
         IMetaDonneesPolitiquePrestationManipulateur metaDonneesManipulateur = demande.GetMetaDonneesManipulateur();
         Permutator.PermuteContractantCoContractant(demande, result, metaDonneesManipulateur);
         NotifieChangementMontantPrestationSiNecessaire(demande, metaDonneesManipulateur, result);
      }

      /// <summary>
      /// Handles the user unticking a prestation. Nothing changes when the state is missing or not
      /// selected; otherwise packages and plain prestations take separate paths.
      /// </summary>
      public bool PrestationDeselectionne(string prestationCode, ITypeApplicationPrestation typeApplicationPrestation, IDemande demande, PropertyChangerResult result)
      {
         Logger.Trace(m => m("PilotePrestation.PrestationDeselectionne('{0}', '{1}') a été appelé.", prestationCode, typeApplicationPrestation));
         IMetaDonneesPolitiquePrestationManipulateur metaDonneesManipulateur = demande.GetMetaDonneesManipulateur();
         List<IPrestationEtat> etatEnCours = demande.MetaDonneesPolitiquePrestation.EtatEnCours;
         IPrestationEtat prestationEtatCourant = etatEnCours.Find(prestationCode, typeApplicationPrestation);

         ResetFlags(metaDonneesManipulateur, result);

         if (prestationEtatCourant == null || !prestationEtatCourant.EstSelectionnee)
         {
            return NotifieChangementMontantPrestationSiNecessaire(demande, metaDonneesManipulateur, result);
         }
         // Package path: a package is described both by an entry in PackagesPrestasEnCours and by
         // a state in EtatEnCours, and both must be updated.
         if(prestationEtatCourant.EstUnPackage)
         {
            var packageDeselectionne = demande.MetaDonneesPolitiquePrestation.PackagesPrestasEnCours.Find(p => p.CodePackage == prestationCode);
            if (packageDeselectionne == null)
            {
               return NotifieChangementMontantPrestationSiNecessaire(demande, metaDonneesManipulateur, result);
            }
            // Every current state that the package counts as one of its commercial prestations,
            // matched by code and application type, leaves the package and is forced off.
            etatEnCours
               .Where(p => packageDeselectionne.EstPrestaCommercialeDansLePackage(p.Metadata.Code, p.Metadata.TypeApplicationPrestation))
               .ToList()
               .ForEach(p =>
               {
                  p.EstDansUnPackageSelectionne = false;
                  p.ForceDeselectionneeParUtilisateur = true;
                  p.EstSelectionneeParUtilisateur = false;
               });

            // Unlike the earlier lookup, this one matches on code alone, ignoring the application
            // type.
            var etatPrestaPackage = etatEnCours.Find(p => p.Metadata.Code == prestationCode);
            if (etatPrestaPackage == null) {
               return NotifieChangementMontantPrestationSiNecessaire(demande, metaDonneesManipulateur, result);
            }
            etatPrestaPackage.ForceDeselectionneeParUtilisateur = true;
            etatPrestaPackage.EstSelectionneeParUtilisateur = false;
            // Deactivates the package entry after its own state and its member prestations have
            // been forced off.
            packageDeselectionne.EstActif = false;

            return NotifieChangementMontantPrestationSiNecessaire(demande, metaDonneesManipulateur, result);
         }
         // Plain path: forcing the deselection marks it as the user's explicit choice, not merely
         // an unticked box.
         prestationEtatCourant.EstSelectionneeParUtilisateur = false;
         prestationEtatCourant.ForceDeselectionneeParUtilisateur = true;

         // Optional sub-prestations are forced off with their parent, so none stays selected under
         // an unticked prestation.
         if (prestationEtatCourant.APrestationOptionnelleEtat)
         {
            prestationEtatCourant.PrestationsOptionnellesEtats.ForEach(p =>
            {
               p.EstSelectionneeParUtilisateur = false;
               p.ForceDeselectionneeParUtilisateur = true;
            });
         }

         // Si une pepe est decochée alors que le packPEPE est actuellement selectionné il faut le deselectionner si il n'y a plus de pepe dans le packPEPE
         if (prestationEtatCourant.Metadata.EstUneAssuranceDePersonne && prestationEtatCourant.EstDansUnPackageSelectionne && etatEnCours.Count(p => p.Metadata.EstUneAssuranceDePersonne && p.EstSelectionnee) == 1 ) {
            // Takes the first package state that counts as selected. Every state flagged as being
            // in a selected package is then forced off along with it.
            var packProduit = etatEnCours.Find(p => p.EstUnPackage && p.EstSelectionnee);
            var prestationsDuPackage = etatEnCours.Where(p => p.EstDansUnPackageSelectionne).ToList();
            packProduit.ForceDeselectionneeParUtilisateur = true;
            packProduit.EstSelectionneeParUtilisateur = false;
            prestationsDuPackage.ForEach(pr => pr.ForceDeselectionneeParUtilisateur = true);
            prestationsDuPackage.ForEach(pr => pr.EstSelectionneeParUtilisateur = false);
         }

         return NotifieChangementMontantPrestationSiNecessaire(demande, metaDonneesManipulateur, result);
      }
   }
}
