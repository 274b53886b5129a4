/*
 * Acts as the shared base for rules that check a request against its applicable LimiteConditions.
 * It seals the three single-argument RegleMetierBase hooks and routes each one to a richer
 * overload. That overload receives the limit from
 * MetaDonneesPolitiquePrix.LimiteConditionsApplicable and a flag derived from the financial
 * product, which tells whether limits are in TTC. Subclasses implement EstApplicable and EstValide
 * and may override GetFormatArgs. The rounding, tax and rate calculators are stored for their use.
 */
using System;
using Pribenia.Telefi.Bo.PolPrix;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix
{
    public abstract class LimiteVerificationBase : RegleMetierBase
    {
        protected readonly Arrondisseur Arrondisseur;
        protected readonly TaxeCalculateur TaxeCalculateur;
        protected readonly TauxCalculateur TauxCalculateur;

        protected LimiteVerificationBase(IReferentielRepository referentielRepository, Func<IReferentielRepository, IErreur> funcGetErreur, Arrondisseur arrondisseur, TaxeCalculateur taxeCalculateur, TauxCalculateur tauxCalculateur)
            : base(referentielRepository, funcGetErreur)
        {
            // A null calculator fails construction here, rather than later inside a subclass.
            if (arrondisseur == null) throw new ArgumentNullException(nameof(arrondisseur));
            if (taxeCalculateur == null) throw new ArgumentNullException(nameof(taxeCalculateur));
            if (tauxCalculateur == null) throw new ArgumentNullException(nameof(tauxCalculateur));

            this.Arrondisseur = arrondisseur;
            this.TaxeCalculateur = taxeCalculateur;
            this.TauxCalculateur = tauxCalculateur;
        }

        protected abstract bool EstApplicable(IDemande demande, LimiteConditions limiteUtilisee, bool estContexteLimiteEnTTC);

        protected abstract bool EstValide(IDemande demande, LimiteConditions limiteUtilisee, bool estContexteLimiteEnTTC);

        /// <summary>
        /// Maps the product to the TTC flag by testing EstCredit, then EstLocationOptionAchat, then
        /// EstLocationLongueDuree. Credit gives true and the other two give false. Any other
        /// product throws, so each sealed hook below throws for an unrecognised product once it
        /// reaches this call.
        /// </summary>
        private bool EstContexteLimiteEnTTC(IDemande demande)
        {
            if (this.ReferentielRepository.ProduitFinancierContainer.EstCredit(demande.Tarif.ProduitFinancier))
            {
                return true;
            }
            else if (this.ReferentielRepository.ProduitFinancierContainer.EstLocationOptionAchat(demande.Tarif.ProduitFinancier))
            {
                return false;
            }
            else if (this.ReferentielRepository.ProduitFinancierContainer.EstLocationLongueDuree(demande.Tarif.ProduitFinancier))
            {
                return false;
            }
            else
            {
                throw new InvalidOperationException("EstContexteLimiteEnTTC => Produit financier inconnu '" + demande.Tarif.ProduitFinancier.ToSafeString() + "'");
            }
        }

        /// <summary>
        /// The default null means the rule supplies no format arguments. Subclasses override it to
        /// return values such as the limit or a gap.
        /// </summary>
        protected virtual object[] GetFormatArgs(IDemande demande, LimiteConditions limiteUtilisee, bool estContexteLimiteEnTTC)
        {
            return null;
        }

        #region RegleMetierBase

        protected sealed override bool EstApplicable(IDemande demande)
        {
            // The && short-circuits. With no applicable limit, the product is not classified and
            // the subclass is not called, so an unknown product cannot throw on this path.
            return demande.MetaDonneesPolitiquePrix.ALimiteConditionsApplicable
                && this.EstApplicable(demande, demande.MetaDonneesPolitiquePrix.LimiteConditionsApplicable, this.EstContexteLimiteEnTTC(demande));
        }

        protected sealed override bool EstValide(IDemande demande)
        {
            // The TTC flag is worked out again on each call rather than kept from EstApplicable.
            // The limit is passed on without testing ALimiteConditionsApplicable.
            return this.EstValide(demande, demande.MetaDonneesPolitiquePrix.LimiteConditionsApplicable, this.EstContexteLimiteEnTTC(demande));
        }

        protected sealed override object[] GetFormatArgs(IDemande demande)
        {
            // The argument array comes straight from the subclass overload and may be null.
            return this.GetFormatArgs(demande, demande.MetaDonneesPolitiquePrix.LimiteConditionsApplicable, this.EstContexteLimiteEnTTC(demande));
        }
        #endregion
    }
}
