namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageReglesMetiers
{
   using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
   using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
   using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
   using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
   using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
   using System;

   /// <summary>
   /// Règle métier qui vérifie que le complément SIREN (NIC) du tiers, s'il est renseigné, comporte 5 caractères.
   /// </summary>
   [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Interface, typeof(IRegleMetier))]
   public class TiersNicValiditeRegleMetier : RegleMetierTiersBase
   {
      /// <summary>
      /// Constructeur
      /// </summary>
      /// <param name="referentielRepository">Interface permettant de récuperer des informations dans reference_sci</param>
      /// <exception cref="ArgumentNullException">l'un des paramètres vaut null</exception>
      public TiersNicValiditeRegleMetier(IReferentielRepository referentielRepository)
         : base(referentielRepository)
      {
      }

      /// <inheritdoc />
      protected override Func<IReferentielRepository,IErreur> ErreurCaution
      {
         // The same error is raised for the guarantor, the co-contracting party and the
         // contracting party.
         get { return r => r.Erreurs.TEL_064; }
      }

      /// <inheritdoc />
      protected override Func<IReferentielRepository,IErreur> ErreurCoContractant
      {
         get { return r => r.Erreurs.TEL_064; }
      }

      /// <inheritdoc />
      protected override Func<IReferentielRepository,IErreur> ErreurContractant
      {
         get { return r => r.Erreurs.TEL_064; }
      }

      /// <inheritdoc />
      protected override bool EstApplicable(IDemande demande, IRoleTiers roleTiers, ITiers tiers)
      {
         // An empty or null complement is not checked, so the field stays optional.
         return !string.IsNullOrEmpty(tiers.SIRENComplement);
      }

      /// <inheritdoc />
      protected override bool EstValide(IDemande demande, IRoleTiers roleTiers, ITiers tiers)
      {
         // Only the length is checked: "12345" and "ABCDE" both pass, while 4 or 6 characters
         // fail. Surrounding spaces count toward the length.
         return (tiers.SIRENComplement.Length == 5);
      }
   }
}
