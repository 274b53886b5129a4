/*
 * Rejects a bank account number whose length is not exactly 11 characters, reporting error TEL_034
 * for every tiers role. The check is skipped when the StopRIB parameter is "OUI", when no account
 * number is given, or when the tiers is neither a contractant nor the payer of the request's
 * tariff. The message arguments name the tiers as client or payer.
 */
namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageReglesMetiers
{
   using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
   using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
   using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
   using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
   using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
   using Pribenia.Telefi.Client.Module.OrchestrationTarification.Resources.LocalResources.ReglesMetiersResources;
   using System;

   /// <summary>
   /// Règle métier qui vérifie le numéro de compte du contractant
   /// </summary>
   [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Interface, typeof(IRegleMetier))]
   public class TiersCoordonneesBancairesNumeroCompteInvalideRegleMetier : RegleMetierTiersBase
   {
      /// <summary>
      /// Constructeur
      /// </summary>
      /// <param name="referentielRepository">interface permettant de récuperer des information dans reference_sci</param>
      /// <exception cref="ArgumentNullException">l'un des paramètre vaut null</exception>
      public TiersCoordonneesBancairesNumeroCompteInvalideRegleMetier(IReferentielRepository referentielRepository)
         : base(referentielRepository)
      {
      }

      /// <inheritdoc />
      protected override Func<IReferentielRepository,IErreur> ErreurCaution
      {
         // Caution, co-contractant and contractant roles all map to the same TEL_034 error, so the
         // message differs only through the format arguments.
         get { return r => r.Erreurs.TEL_034; }
      }

      /// <inheritdoc />
      protected override Func<IReferentielRepository,IErreur> ErreurCoContractant
      {
         get { return r => r.Erreurs.TEL_034; }
      }

      /// <inheritdoc />
      protected override Func<IReferentielRepository,IErreur> ErreurContractant
      {
         get { return r => r.Erreurs.TEL_034; }
      }

      /// <inheritdoc />
      protected override bool EstApplicable(IDemande demande, IRoleTiers roleTiers, ITiers tiers)
      {
         // The StopRIB comparison is ordinal and case-sensitive: "OUI" disables the rule, while
         // "oui" or a null value leaves it active.
         return !string.Equals(ReferentielRepository.ParametreContainer.StopRIB.Value, "OUI") && 
                (!string.IsNullOrEmpty(tiers.CoordonneesBancaires.NumeroCompte) &&
                 (ReferentielRepository.RolesTiers.EstContractant(roleTiers) || roleTiers.Equals(demande.Tarif.TiersPayeur)));
      }

      /// <inheritdoc />
      protected override bool EstValide(IDemande demande, IRoleTiers roleTiers, ITiers tiers)
      {
         // Length is read with no null guard; the non-empty test lives only in EstApplicable.
         // "12345678901" passes, and a 10-character number fails.
         return (tiers.CoordonneesBancaires.NumeroCompte.Length == 11);
      }

      /// <inheritdoc />
      protected override object[] GetFormatArgs(
         IDemande demande, IRoleTiers roleTiers, ITiers tiers)
      {
         // Uses the tiers's own RoleTiers rather than the roleTiers argument to choose between the
         // Client and Payeur labels.
         return new object[] { (ReferentielRepository.RolesTiers.EstContractant(tiers.RoleTiers) ? ReglesMetierResources.Client : ReglesMetierResources.Payeur) };
      }
   }
}
