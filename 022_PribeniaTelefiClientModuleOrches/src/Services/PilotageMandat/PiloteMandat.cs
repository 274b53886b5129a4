/*
 * Raises flags on a request when its payer or the payer's IBAN changes while its latest mandate is
 * active. The mandate counts as active if the newest history entry of the most recently created
 * mandate has a status the reference data calls in study or in operation. The payer-change test
 * runs first, and the IBAN branch is reached only when neither payer property was reported as
 * changed. Both branches read the mandate list the same way.
 */
#region Imports

using System;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged;
using System.Linq;

#endregion

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageMandat
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.SessionScope)]
    public class PiloteMandat
    {
        protected readonly PropertyChangerCommonCheckAndChange CommonCheckAndChange;
        
        private readonly IReferentielRepository ReferentielRepository;
        
        /// <summary>
        /// Both dependencies are required, and a null argument throws ArgumentNullException.
        /// </summary>
        public PiloteMandat(IReferentielRepository referentielRepository, PropertyChangerCommonCheckAndChange commonCheckAndChange)
        {
            if (commonCheckAndChange == null)
            {
                throw new ArgumentNullException("commonCheckAndChange");
            }
            if (referentielRepository == null)
            {
                throw new ArgumentNullException("referentielRepository");
            }
            CommonCheckAndChange = commonCheckAndChange;
            ReferentielRepository = referentielRepository;
        }

        /// <summary>
        /// Gestion de l'indicateur du changement de tiers payeur
        /// </summary>
        public void GereChangementTiersPayeur(IDemande demande, PropertyChangerResult proprietesChangees)
        {
            #region Indication pour changement du tiers payeur

            // A change to either the payer role or the other-payer value selects this branch.
            if (proprietesChangees.ContainsPropertyChange<IDemande>(d => d.Tarif.AutreTiersPayeur)
                || proprietesChangees.ContainsPropertyChange<IDemande>(d => d.Tarif.TiersPayeur))
            {
                // Only the first list element is checked for null. Later elements are ordered by
                // creation date as they are.
                if (demande.MetaDonneesMandat != null && demande.MetaDonneesMandat.ListeMandats != null
                    && demande.MetaDonneesMandat.ListeMandats.Count > 0 && demande.MetaDonneesMandat.ListeMandats.First() != null)
                {
                    // Recuperation du mandat le plus recent par date de creation sans statut
                    var mandat = demande.MetaDonneesMandat.ListeMandats.OrderByDescending(m => m.DateCreation).FirstOrDefault();
                    // A mandate with no history has no status, so no flag is set.
                    if (mandat != null && mandat.ListMandatsHisto != null && mandat.ListMandatsHisto.Count > 0 && mandat.ListMandatsHisto.First() != null)
                    {
                        // Pour recuperer le statut le plus recent on trie la liste des MandatsHisto par DateCreation avec un First
                        var mandatListeHisto = mandat.ListMandatsHisto.OrderByDescending(mh => mh.DateCreation).First();
                        // Only a status in study or in operation marks the mandate as affected.
                        // Any other status leaves the flag untouched.
                        if (ReferentielRepository.StatutsMandat.EstEnEtude(mandatListeHisto.CodeStatut)
                            || ReferentielRepository.StatutsMandat.EstEnExploitation(mandatListeHisto.CodeStatut))
                        {
                            // This branch only ever sets the payer flag to true and never resets
                            // it.
                            demande.TiersPayeurPourMandatAChange = true;
                        }
                    }
                }
            }
            else if (ReferentielRepository.RolesTiers.EstContractant(demande.Tarif.TiersPayeur.Code) && demande.Contractant != null
                     && proprietesChangees.ContainsPropertyChange<IDemande>(d => d.Contractant.CoordonneesBancaires.Iban)
                     || (ReferentielRepository.RolesTiers.EstCoContractant(demande.Tarif.TiersPayeur.Code) && demande.CoContractant != null
                         && proprietesChangees.ContainsPropertyChange<IDemande>(d => d.CoContractant.CoordonneesBancaires.Iban)
                         || (ReferentielRepository.RolesTiers.EstCaution(demande.Tarif.TiersPayeur.Code) && demande.Caution != null
                             && proprietesChangees.ContainsPropertyChange<IDemande>(d => d.Caution.CoordonneesBancaires.Iban))))
            {
                // The condition has three alternatives, because && binds tighter than ||. The
                // payer role must be contractant, co-contractant or guarantor, that party must
                // exist, and its own IBAN must be among the changes. GetTiers then resolves the
                // party that matches the payer role.
                var coordonneesTiersPayeur = OrchestrateurTarification.GetTiers(ReferentielRepository, demande, demande.Tarif.TiersPayeur).CoordonneesBancaires;
                // The static String.Equals compares ordinally and accepts nulls. For example, an
                // IBAN edited and then restored to its previous value counts as unchanged and
                // leads to the reset below.
                if (!String.Equals(coordonneesTiersPayeur.IbanAvantModif, coordonneesTiersPayeur.Iban))
                {
                    if (demande.MetaDonneesMandat != null && demande.MetaDonneesMandat.ListeMandats != null
                        && demande.MetaDonneesMandat.ListeMandats.Count > 0 && demande.MetaDonneesMandat.ListeMandats.First() != null)
                    {
                        // Recuperation du mandat le plus recent par date de creation sans statut
                        var mandat = demande.MetaDonneesMandat.ListeMandats.OrderByDescending(m => m.DateCreation).First();
                        // The same newest-mandate and newest-history rule as the payer branch
                        // applies here.
                        if (mandat != null && mandat.ListMandatsHisto != null && mandat.ListMandatsHisto.Count > 0 && mandat.ListMandatsHisto.First() != null)
                        {
                            var mandatListeHisto = mandat.ListMandatsHisto.OrderByDescending(mh => mh.DateCreation).First();
                            if (ReferentielRepository.StatutsMandat.EstEnEtude(mandatListeHisto.CodeStatut)
                                || ReferentielRepository.StatutsMandat.EstEnExploitation(mandatListeHisto.CodeStatut))
                            {
                                // The IBAN flag is set only when the latest status is in study or
                                // in operation.
                                demande.IbanPourMandatAChange = true;
                            }
                        }
                    }
                }
                else
                { 
                    // The flag clears whenever the current IBAN equals the pre-edit value,
                    // whatever the mandate status.
                    demande.IbanPourMandatAChange = false;
                }
            }

            #endregion
        }
    }
}
