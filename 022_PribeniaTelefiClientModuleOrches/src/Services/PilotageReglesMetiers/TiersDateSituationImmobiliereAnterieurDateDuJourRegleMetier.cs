/*
 * Rejects a housing-situation date later than the application's current day, reporting TEL_058 for
 * every tiers role. Unlike the professional-situation rules, it has no role or contractant-type
 * filter: any tiers with a housing-situation date is checked. The reference day comes from an
 * injected date service that is validated at construction.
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
   /// Règle métier qui vérifie que sur le tiers la date de la situation immobilière est antérieur à la date du jour
   /// </summary>
   [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Interface, typeof(IRegleMetier))]
   public class TiersDateSituationImmobiliereAnterieurDateDuJourRegleMetier : RegleMetierTiersBase
   {
      /// <summary>
      /// Read only by EstValide, and never null once the constructor returns.
      /// </summary>
      private readonly IApplicationDateTime ApplicationDateTime;

      /// <summary>
      /// Constructeur
      /// </summary>
      /// <param name="referentielRepository">interface permettant de récuperer des information dans reference_sci</param>
      /// <exception cref="ArgumentNullException">l'un des paramètre vaut null</exception>
      public TiersDateSituationImmobiliereAnterieurDateDuJourRegleMetier(IReferentielRepository referentielRepository, IApplicationDateTime applicationDateTime)
         : base(referentielRepository)
      {
         // Throws ArgumentNullException with the parameter name, so a missing date service
         // surfaces when the rule is created.
         if(applicationDateTime == null)
         {
            throw new ArgumentNullException("applicationDateTime");
         }

         ApplicationDateTime = applicationDateTime;
      }

      /// <inheritdoc />
      protected override Func<IReferentielRepository,IErreur> ErreurCaution
      {
         // All three role properties return TEL_058, so the role changes nothing in the reported
         // error.
         get { return r => r.Erreurs.TEL_058; }
      }

      /// <inheritdoc />
      protected override Func<IReferentielRepository,IErreur> ErreurCoContractant
      {
         get { return r => r.Erreurs.TEL_058; }
      }

      /// <inheritdoc />
      protected override Func<IReferentielRepository,IErreur> ErreurContractant
      {
         get { return r => r.Erreurs.TEL_058; }
      }

      /// <inheritdoc />
      protected override bool EstApplicable(IDemande demande, IRoleTiers role, ITiers tiers)
      {
         // An absent date is not an error for this rule; only a present date is compared.
         return tiers.DateSituationImmobiliere.HasValue;
      }

      /// <inheritdoc />
      protected override bool EstValide(IDemande demande, IRoleTiers role, ITiers tiers)
      {
         // Inclusive: a date equal to Today is accepted, and any later day is rejected.
         return (tiers.DateSituationImmobiliere <= ApplicationDateTime.Today);
      }
   }
}
