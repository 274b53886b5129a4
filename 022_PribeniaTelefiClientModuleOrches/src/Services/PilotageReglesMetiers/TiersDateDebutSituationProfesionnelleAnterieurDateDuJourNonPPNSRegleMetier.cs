/*
 * Rejects a professional-situation start date later than the application's current day, reporting
 * TEL_060 for every role. It applies only to tiers that have such a date and whose contractant
 * type the repository does not classify as personne physique non salarié.
 * TiersDateDebutSituationProfesionnelleAnterieurDateDuJourPPNSRegleMetier covers the opposite case
 * with its own error.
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
   /// Règle métier qui vérifie que sur le tiers non personne physique non salarié la date de début de situation profesionnel antérieur date du jour
   /// </summary>
   [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Interface, typeof(IRegleMetier))]
   public class TiersDateDebutSituationProfesionnelleAnterieurDateDuJourNonPPNSRegleMetier : RegleMetierTiersBase
   {
      /// <summary>
      /// Source of the reference day: the comparison uses this injected service, not the system
      /// clock directly.
      /// </summary>
      private readonly IApplicationDateTime ApplicationDateTime;

      /// <summary>
      /// Constructeur
      /// </summary>
      /// <param name="referentielRepository">interface permettant de récuperer des information dans reference_sci</param>
      /// <exception cref="ArgumentNullException">l'un des paramètre vaut null</exception>
      public TiersDateDebutSituationProfesionnelleAnterieurDateDuJourNonPPNSRegleMetier(IReferentielRepository referentielRepository, IApplicationDateTime applicationDateTime)
         : base(referentielRepository)
      {
         // Fails at construction, rather than at the first date comparison, when no date service
         // is supplied.
         if(applicationDateTime == null)
         {
            throw new ArgumentNullException("applicationDateTime");
         }

         ApplicationDateTime = applicationDateTime;
      }

      /// <inheritdoc />
      protected override Func<IReferentielRepository,IErreur> ErreurCaution
      {
         get { return r => r.Erreurs.TEL_060; }
      }

      /// <inheritdoc />
      protected override Func<IReferentielRepository,IErreur> ErreurCoContractant
      {
         get { return r => r.Erreurs.TEL_060; }
      }

      /// <inheritdoc />
      protected override Func<IReferentielRepository,IErreur> ErreurContractant
      {
         get { return r => r.Erreurs.TEL_060; }
      }

      /// <inheritdoc />
      protected override bool EstApplicable(IDemande demande, IRoleTiers role, ITiers tiers)
      {
         // A null date makes the rule inapplicable. Without this guard, the lifted <= in EstValide
         // would yield false for a null date and report an error.
         return tiers.DateDebutSituationPro.HasValue &&
                !ReferentielRepository.TypesContractant.EstPersonnePhysiqueNonSalarie(tiers.TypeContractant);
      }

      /// <inheritdoc />
      protected override bool EstValide(IDemande demande, IRoleTiers role, ITiers tiers)
      {
         // The bound is inclusive: a start date equal to Today is valid, and one day later is not.
         return (tiers.DateDebutSituationPro <= ApplicationDateTime.Today);
      }
   }
}
