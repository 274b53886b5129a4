namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageReglesMetiers
{
   using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
   using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
   using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
   using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
   using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
   using System;

   /// <summary>
   /// Règle métier qui vérifie que si le tiers est locataire ou a accession à la propriété le montant mensuel de charge immobilière renseigné est positif
   /// </summary>
   [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Interface, typeof(IRegleMetier))]
   public class TiersMontantMensuelChargeImmobiliereRegleMetier : RegleMetierTiersBase
   {
      /// <summary>
      /// Constructeur
      /// </summary>
      /// <param name="referentielRepository">interface permettant de récuperer des information dans reference_sci</param>
      /// <exception cref="ArgumentNullException">l'un des paramètre vaut null</exception>
      public TiersMontantMensuelChargeImmobiliereRegleMetier(IReferentielRepository referentielRepository)
         : base(referentielRepository)
      {
      }

      /// <inheritdoc />
      protected override Func<IReferentielRepository,IErreur> ErreurCaution
      {
         // The same error is used for every role of the party.
         get { return r => r.Erreurs.TEL_038; }
      }

      /// <inheritdoc />
      protected override Func<IReferentielRepository,IErreur> ErreurCoContractant
      {
         get { return r => r.Erreurs.TEL_038; }
      }

      /// <inheritdoc />
      protected override Func<IReferentielRepository,IErreur> ErreurContractant
      {
         get { return r => r.Erreurs.TEL_038; }
      }

      /// <inheritdoc />
      protected override bool EstApplicable(IDemande demande, IRoleTiers role, ITiers tiers)
      {
         // This applies only to tenants or people buying their home, and only when an amount is
         // entered. A missing amount is not flagged by this rule, and other housing situations are
         // never checked.
         return (ReferentielRepository.SituationImmobilieres.EstLocataire(tiers.SituationImmobiliere)||ReferentielRepository.SituationImmobilieres.EstAccessionPropriete(tiers.SituationImmobiliere)) && tiers.MontantMensuelChargeImmobiliere.HasValue;
      }

      /// <inheritdoc />
      protected override bool EstValide(IDemande demande, IRoleTiers role, ITiers tiers)
      {
         // Zero fails, as does a negative amount; only values strictly greater than 0 pass. For
         // example, 0 is rejected and 0.01 is accepted.
         return (tiers.MontantMensuelChargeImmobiliere > 0);
      }
   }
}
