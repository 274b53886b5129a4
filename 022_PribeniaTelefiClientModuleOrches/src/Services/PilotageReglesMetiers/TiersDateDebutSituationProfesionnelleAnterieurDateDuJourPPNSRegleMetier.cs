/*
 * Rejects a professional-situation start date later than the application's current day for tiers
 * that the repository classifies as personne physique non salarié, reporting TEL_059 for every
 * role. Its applicability test is the exact negation of the type condition in
 * TiersDateDebutSituationProfesionnelleAnterieurDateDuJourNonPPNSRegleMetier. A tiers with a start
 * date is therefore checked by exactly one of the two rules and gets the error that matches its
 * type.
 */
namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageReglesMetiers
{
   using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
   using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
   using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
   using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
   using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
   using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
   using System;

   /// <summary>
   /// Règle métier qui vérifie que sur le tiers personne physique non salarié la date de début de situation profesionnel antérieur date du jour
   /// </summary>
   [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Interface, typeof(IRegleMetier))]
   public class TiersDateDebutSituationProfesionnelleAnterieurDateDuJourPPNSRegleMetier : RegleMetierTiersBase
   {
      /// <summary>
      /// Supplies Today for the comparison, so the reference day comes from the application's date
      /// service.
      /// </summary>
      private readonly IApplicationDateTime ApplicationDateTime;

      /// <summary>
      /// Constructeur
      /// </summary>
      /// <param name="referentielRepository">interface permettant de récuperer des information dans reference_sci</param>
      /// <exception cref="ArgumentNullException">l'un des paramètre vaut null</exception>
      public TiersDateDebutSituationProfesionnelleAnterieurDateDuJourPPNSRegleMetier(IReferentielRepository referentielRepository, IApplicationDateTime applicationDateTime )
         : base(referentielRepository)
      {
         // Rejects a missing date service at construction, so EstValide can dereference the field
         // without a check.
         if(applicationDateTime == null)
         {
            throw new ArgumentNullException("applicationDateTime");
         }

         ApplicationDateTime = applicationDateTime;
      }

      /// <inheritdoc />
      protected override Func<IReferentielRepository,IErreur> ErreurCaution
      {
         get { return r => r.Erreurs.TEL_059; }
      }

      /// <inheritdoc />
      protected override Func<IReferentielRepository,IErreur> ErreurCoContractant
      {
         get { return r=>r.Erreurs.TEL_059; }
      }

      /// <inheritdoc />
      protected override Func<IReferentielRepository,IErreur> ErreurContractant
      {
         get { return r=>r.Erreurs.TEL_059; }
      }

      /// <inheritdoc />
      protected override bool EstApplicable(IDemande demande, IRoleTiers role, ITiers tiers)
      {
         // Both conditions must hold: with no start date the rule is skipped whatever the
         // contractant type.
         return tiers.DateDebutSituationPro.HasValue &&
                ReferentielRepository.TypesContractant.EstPersonnePhysiqueNonSalarie(tiers.TypeContractant);
      }

      /// <inheritdoc />
      protected override bool EstValide(IDemande demande, IRoleTiers role, ITiers tiers)
      {
         // Inclusive bound: a date equal to Today passes, and tomorrow's date fails with TEL_059.
         return (tiers.DateDebutSituationPro <= ApplicationDateTime.Today);
      }
   }
}
