/*
 * Validation rule for a contracting party that is a private company, applied while the request has
 * not yet reached the agency-transfer status or a later one. It adds up the holding percentages of
 * the natural-person beneficial owners flagged as client-sourced and rejects a total above 100.
 * The applicability and validity checks are separate overrides, and any failure is reported with
 * error TEL_143.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using System;
using System.Linq;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageReglesMetiers
{
  
    [InversionOfControlComponent(LifeCycle = Infrastructure.InversionOfControl.ComponentLifeCycle.Singleton, Type = typeof(IRegleMetier))]
    public class BeneficiairesEffectifsDentionSuperieur100PoucentsRegleMetier : RegleMetierTiersBase
    {
        #region PUBLIC METHODS && CONSTRUCTOR
        public BeneficiairesEffectifsDentionSuperieur100PoucentsRegleMetier(IReferentielRepository referentielRepository) : base(referentielRepository)
        {
        }
        #endregion

        #region PROTECTED METHODS
        /// <summary>
        /// The caution, co-contracting and contracting error accessors all return TEL_143, so the
        /// reported error is the same whatever the tiers role.
        /// </summary>
        protected override Func<IReferentielRepository, IErreur> ErreurCaution
        {
            get { return r => r.Erreurs.TEL_143; }
        }

        protected override Func<IReferentielRepository, IErreur> ErreurCoContractant
        {
            get { return r => r.Erreurs.TEL_143; }
        }

        protected override Func<IReferentielRepository, IErreur> ErreurContractant
        {
            get { return r => r.Erreurs.TEL_143; }
        }

        protected override bool EstApplicable(IDemande demande, IRoleTiers roleTiers, ITiers tiers)
        {
            // All three conditions must hold: the role is the contracting party, the tiers
            // sub-type is a private company, and the request status is before the agency-transfer
            // stage.
            return ReferentielRepository.RolesTiers.EstContractant(roleTiers)
                && ReferentielRepository.SousTypesTiers.EstEntreprisePrivee(tiers.TypeContractant.CodeTypeSousTiers)
                && !ReferentielRepository.Statuts.EstTransfereEnAgenceOuPlus(demande.Statut);
        }

        protected override bool EstValide(IDemande demande, IRoleTiers roleTiers,
            ITiers tiers)
        {
            // A tiers that is not an IContractant carries no beneficial-owner data here, so it
            // falls through to the final return true.
            var contractant = tiers as IContractant;
            if (contractant != null)
            {
                if (contractant.BeneficiairesEffectifs != null)
                {
                    if (contractant.BeneficiairesEffectifs.Type == TypeBeneficiairesEffectifs.PersonnePhysique 
                        && contractant.BeneficiairesEffectifs.BeneficiairesEffectifsPersonnesPhysiques != null)
                    {
                        // Only entries with EstSourceClient set are summed. For example, 60 and 50
                        // give 110 and fail, while an empty filtered set sums to 0 and passes.
                        var pourcentageTotalBePP = contractant.BeneficiairesEffectifs.BeneficiairesEffectifsPersonnesPhysiques.Where(be => be.EstSourceClient).Sum(b => b.PourcentageDetention);
                        const double valeurPlafond = 100.0;
                        // The ceiling is inclusive, so a total of exactly 100.0 is valid.
                        return pourcentageTotalBePP <= valeurPlafond;
                    }
                }
            }

            // A missing beneficial-owner block, a type other than natural person, or a null
            // natural-person list is treated as valid.
            return true;
        }
        #endregion
    }
}
