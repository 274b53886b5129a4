/*
 * Flags bank details whose bank and branch codes don't lead to a known Banque, reporting TEL_032
 * whatever the role. The check runs only when all of these hold: the StopRIB parameter isn't
 * "OUI", both codes are filled in, and the role is the contracting party or the paying party of
 * the demande's tariff. The two codes are returned as format arguments for the message.
 */
using System;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTransfertDossier;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageReglesMetiers
{
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Explicit, typeof(IRegleMetier))]
    public class TiersCoordonneesBancairesBanqueNonTrouveeRegleMetier : RegleMetierTiersBase
    {
        public TiersCoordonneesBancairesBanqueNonTrouveeRegleMetier(IReferentielRepository referentielRepository) : base(referentielRepository)
        {

        }

        protected override Func<IReferentielRepository, IErreur> ErreurCaution
        {
            get { return r => r.Erreurs.TEL_032; }
        }

        protected override Func<IReferentielRepository, IErreur> ErreurCoContractant
        {
            get { return r => r.Erreurs.TEL_032; }
        }

        protected override Func<IReferentielRepository, IErreur> ErreurContractant
        {
            get { return r => r.Erreurs.TEL_032; }
        }

        protected override bool EstApplicable(IDemande demande, IRoleTiers roleTiers, ITiers tiers)
        {
            // Any StopRIB value other than exactly "OUI" leaves the check active. The role test
            // comes last, after the code checks.
            return ReferentielRepository.ParametreContainer.StopRIB.Value != "OUI"
                   && tiers.CoordonneesBancaires.CodeBanque != null
                   && !string.IsNullOrEmpty(tiers.CoordonneesBancaires.CodeGuichet)
                   && (ReferentielRepository.RolesTiers.EstContractant(roleTiers) || roleTiers.Equals(demande.Tarif.TiersPayeur));
        }

        protected override bool EstValide(IDemande demande, IRoleTiers roleTiers, ITiers tiers)
        {
            // Passes only when a Banque object is present. A null Banque fails the rule even when
            // both codes are filled in.
            return tiers.CoordonneesBancaires.Banque != null;
        }

        protected override object[] GetFormatArgs(IDemande demande, IRoleTiers roleTiers, ITiers tiers)
        {
            return new object[]
            {
                tiers.CoordonneesBancaires.CodeBanque.Code,
                tiers.CoordonneesBancaires.CodeGuichet
            };
        }
    }
}
