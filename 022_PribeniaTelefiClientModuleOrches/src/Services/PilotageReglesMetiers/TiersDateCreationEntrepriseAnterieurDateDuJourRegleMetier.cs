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
   /// Règle métier qui vérifie que sur le tiers entreprise la date de création de l'entreprise n'est pas postérieure à la date du jour
   /// </summary>
   [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Interface, typeof(IRegleMetier))]
   public class TiersDateCreationEntrepriseAnterieurDateDuJourRegleMetier : RegleMetierTiersBase
   {
      /// <summary>
      /// The clock comes from the injected service rather than DateTime.Today, so "today" follows
      /// the application's date and can be fixed in tests.
      /// </summary>
      private readonly IApplicationDateTime ApplicationDateTime;

      /// <summary>
      /// Constructeur
      /// </summary>
      /// <param name="referentielRepository">interface permettant de récuperer des information dans reference_sci</param>
      /// <exception cref="ArgumentNullException">l'un des paramètre vaut null</exception>
      public TiersDateCreationEntrepriseAnterieurDateDuJourRegleMetier(IReferentielRepository referentielRepository, IApplicationDateTime applicationDateTime)
         : base(referentielRepository)
      {
         // The check runs after the base constructor, so a null referentielRepository is reported
         // first.
         if(applicationDateTime == null)
         {
            throw new ArgumentNullException("applicationDateTime");
         }

         ApplicationDateTime = applicationDateTime;
      }

      /// <inheritdoc />
      protected override Func<IReferentielRepository,IErreur> ErreurCaution
      {
         // The same error is reported whatever the role of the party.
         get { return r => r.Erreurs.TEL_057; }
      }

      /// <inheritdoc />
      protected override Func<IReferentielRepository,IErreur> ErreurCoContractant
      {
         get { return r => r.Erreurs.TEL_057; }
      }

      /// <inheritdoc />
      protected override Func<IReferentielRepository,IErreur> ErreurContractant
      {
         get { return r => r.Erreurs.TEL_057; }
      }

      /// <inheritdoc />
      protected override bool EstApplicable(IDemande demande, IRoleTiers role, ITiers tiers)
      {
         // An empty creation date is not an error for this rule; only a date that is filled in is
         // checked.
         return tiers.DateCreationEntreprise.HasValue;
      }

      /// <inheritdoc />
      protected override bool EstValide(IDemande demande, IRoleTiers role, ITiers tiers)
      {
         // Today itself is accepted; only a date strictly after today fails. The comparison is on
         // nullable dates, but EstApplicable guarantees a value here.
         return (tiers.DateCreationEntreprise <= ApplicationDateTime.Today);
      }
   }
}
