/*
 * Checks that a filled-in RIB key has exactly two characters, reporting TEL_030 whatever the role.
 * Like the other bank-detail rules, it applies only while StopRIB isn't "OUI", and only to the
 * contracting party or the paying party of the tariff. An empty key is out of scope, not an error.
 * The message gets one argument naming the party as client or payer.
 */
using System;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTransfertDossier;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Resources.LocalResources.ReglesMetiersResources;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageReglesMetiers
{
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Explicit, typeof(IRegleMetier))]
    public class TiersCoordonneesBancairesCleRIBFormatInvalideRegleMetier : RegleMetierTiersBase
    {
        public TiersCoordonneesBancairesCleRIBFormatInvalideRegleMetier(IReferentielRepository referentielRepository) : base(referentielRepository)
        {

        }

        protected override Func<IReferentielRepository, IErreur> ErreurCaution
        {
            get { return r => r.Erreurs.TEL_030; }
        }

        protected override Func<IReferentielRepository, IErreur> ErreurCoContractant
        {
            get { return r => r.Erreurs.TEL_030; }
        }

        protected override Func<IReferentielRepository, IErreur> ErreurContractant
        {
            get { return r => r.Erreurs.TEL_030; }
        }

        protected override bool EstApplicable(IDemande demande, IRoleTiers roleTiers, ITiers tiers)
        {
            return ReferentielRepository.ParametreContainer.StopRIB.Value != "OUI"
                   && !string.IsNullOrEmpty(tiers.CoordonneesBancaires.CleRIB)
                   && (ReferentielRepository.RolesTiers.EstContractant(roleTiers) || roleTiers.Equals(demande.Tarif.TiersPayeur));
        }

        protected override bool EstValide(IDemande demande, IRoleTiers roleTiers, ITiers tiers)
        {
            // Only the length is checked here, not the content: "1" and "123" fail and "AB"
            // passes. The key's value is checked by the RIB key validity rule, which skips keys
            // that aren't two characters long.
            return tiers.CoordonneesBancaires.CleRIB.Length == 2;
        }

        protected override object[] GetFormatArgs(IDemande demande, IRoleTiers roleTiers, ITiers tiers)
        {
            return new object[]
            {
                ReferentielRepository.RolesTiers.EstContractant(tiers.RoleTiers) ? ReglesMetierResources.Client : ReglesMetierResources.Payeur
            };
        }
    }
}
