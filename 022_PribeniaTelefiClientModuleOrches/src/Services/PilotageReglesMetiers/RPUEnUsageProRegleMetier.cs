/*
 * Groups the business rules of the RPU En Usage Pro process as nested classes. The outer class has
 * no members or registration of its own, and each nested rule is registered separately as an
 * IRegleMetier. Each rule pairs an EstApplicable, which decides from the demande whether the rule
 * concerns it, with an EstValide that assumes those conditions hold. Each passes its error code
 * and a boolean flag to RegleMetierBase. The rules cover the Argus quotation for each buy-back
 * type, the vehicle usage for some contractant sub-types, a mileage ceiling and the completeness
 * of the excess-mileage tranches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageReglesMetiers
{
    /// <summary>
    /// Règles métiers du process RPU En Usage Pro
    /// </summary>
    public class RPUEnUsageProRegleMetier
    {

        /// <summary>
        /// Cotation argus obligatoire société de gestion
        /// </summary>
        [InversionOfControlComponent(
            ComponentLifeCycle.Default,
            ComponentServiceType.FirstImplementedInterface,
            typeof(IRegleMetier)
            )]
        public class CotationArgusObligatoireSocieteDeGestion : RegleMetierBase
        {
            #region Constructeurs
            /// <summary>
            /// Shares TEL_130 and the same validity test with CotationArgusRecommandeeConcession.
            /// The two differ in the buy-back type they apply to and in the third base argument,
            /// which is false here and true there.
            /// </summary>
            public CotationArgusObligatoireSocieteDeGestion(IReferentielRepository referentielRepository) : base(
                referentielRepository, r => r.Erreurs.TEL_130, false)
            {

            }
            #endregion

            #region Méthodes protégées
            protected override bool EstApplicable(Interfaces.Modules.OrchestrationTarification.Objects.IDemande demande)
            {
                // Applies only to management-company buy-backs.
                return ReferentielRepository.TypesEngagementRepriseRepository.EstRepriseSocieteGestion(demande.Tarif.TypeEngagementReprise);
            }
            protected override bool EstValide(Interfaces.Modules.OrchestrationTarification.Objects.IDemande demande)
            {
                // Valid unless the quotation is flagged as unavailable in the buy-back metadata.
                return !demande.MetaDonneesEngagementReprise.CotationIndisponible;
            }

            #endregion

        }

        /// <summary>
        /// Cotation argus recommandée Concession
        /// </summary>
        [InversionOfControlComponent(
            ComponentLifeCycle.Default,
            ComponentServiceType.FirstImplementedInterface,
            typeof(IRegleMetier)
            )]
        public class CotationArgusRecommandeeConcession : RegleMetierBase
        {
            #region Constructeurs
            public CotationArgusRecommandeeConcession(IReferentielRepository referentielRepository) : base(
                referentielRepository, r => r.Erreurs.TEL_130, true)
            {
            }
            #endregion

            #region Méthodes protégées
            protected override bool EstApplicable(Interfaces.Modules.OrchestrationTarification.Objects.IDemande demande)
            {
                // Applies only to dealer buy-backs, the counterpart of the management-company case
                // above.
                return ReferentielRepository.TypesEngagementRepriseRepository.EstRepriseConcessionnaire(demande.Tarif.TypeEngagementReprise);
            }

            protected override bool EstValide(Interfaces.Modules.OrchestrationTarification.Objects.IDemande demande)
            {
                return !demande.MetaDonneesEngagementReprise.CotationIndisponible;
            }

            #endregion

        }

        /// <summary>
        /// Usage bien obligatoire
        /// </summary>
        [InversionOfControlComponent(
            ComponentLifeCycle.Default,
            ComponentServiceType.FirstImplementedInterface,
            typeof(IRegleMetier)
            )]
        public class UsageBienObligatoire : RegleMetierBase
        {
            #region Constructeurs
            public UsageBienObligatoire(IReferentielRepository referentielRepository) : base(
                referentielRepository, r => r.Erreurs.TEL_131, true)
            {
            }
            #endregion

            #region Méthodes protégées
            protected override bool EstApplicable(Interfaces.Modules.OrchestrationTarification.Objects.IDemande demande)
            {
                // A missing contractant or contractant type leaves the rule not applicable instead
                // of throwing. Otherwise, artisans and liberal professions are concerned.
                if (demande.Contractant != null && demande.Contractant.TypeContractant != null)
                    return ReferentielRepository.SousTypesTiers.EstArtisan(demande.Contractant.TypeContractant.CodeTypeSousTiers)
                       || ReferentielRepository.SousTypesTiers.EstProfessionLiberale(demande.Contractant.TypeContractant.CodeTypeSousTiers);
                return false;
            }
            protected override bool EstValide(Interfaces.Modules.OrchestrationTarification.Objects.IDemande demande)
            {
                // Only presence is checked: any non-null usage type passes.
                return demande.Bien.TypeUsage != null;
            }

            #endregion
        }

        /// <summary>
        /// Moins d'un million de km
        /// </summary>
        [InversionOfControlComponent(
            ComponentLifeCycle.Default,
            ComponentServiceType.FirstImplementedInterface,
            typeof(IRegleMetier)
            )]
        public class MoinsDeUnMillionDeKm : RegleMetierBase
        {

            #region Constructeurs
            public MoinsDeUnMillionDeKm(IReferentielRepository referentielRepository) : base(
                referentielRepository, r => r.Erreurs.TEL_134, false)
            {
            }
            #endregion

            #region Méthodes protégées
            protected override bool EstApplicable(Interfaces.Modules.OrchestrationTarification.Objects.IDemande demande)
            {
                // Requires a tarif, at least one duration, a buy-back commitment with a forecast
                // mileage and a type with buy-back. This lets EstValide and GetFormatArgs
                // dereference these values without checks.
                return
                  demande.Tarif != null
                  && (demande.Tarif.Duree != null || demande.DureeSouhaitee != null)
                  && demande.Tarif.EngagementDeReprise != null
                  && demande.Tarif.EngagementDeReprise.KilometragePrevisionnel != null
                  && ReferentielRepository.TypesEngagementRepriseRepository.EstAvecReprise(demande.Tarif.TypeEngagementReprise);
            }
            protected override bool EstValide(Interfaces.Modules.OrchestrationTarification.Objects.IDemande demande)
            {
                int? kmparannee; int? km;
                bool isCondition;
                // The tarif duration wins over the desired duration when both are set.
                if (demande.Tarif.Duree != null)
                {
                    // Multiplying before dividing keeps partial years: 30 months at 40,000 km
                    // gives 100,000 km.
                    kmparannee = demande.Tarif.Duree * demande.Tarif.EngagementDeReprise.KilometragePrevisionnel / 12;
                    // The bound is strict, so exactly 1,000,000 km is rejected.
                    isCondition = kmparannee < 1000000;
                }
                else
                {
                    // Same formula with the desired duration. Integer division truncates, so 13
                    // months at 10,001 km gives 10,834 km.
                    km = demande.DureeSouhaitee * demande.Tarif.EngagementDeReprise.KilometragePrevisionnel / 12;
                    isCondition = km < 1000000;
                }
                return isCondition;
            }

            /// <summary>
            /// Recomputes the same total as EstValide, with the same duration precedence, and
            /// returns it formatted as the single format argument.
            /// </summary>
            protected override object[] GetFormatArgs(Interfaces.Modules.OrchestrationTarification.Objects.IDemande demande)
            {
                // The initial 0 is always overwritten by one of the two branches.
                int? kmCalcul = new int?(0);
                if (demande.Tarif.Duree != null)
                {
                    kmCalcul = demande.Tarif.Duree * demande.Tarif.EngagementDeReprise.KilometragePrevisionnel / 12;
                }
                else
                {
                    int? km = demande.DureeSouhaitee;
                    km *= demande.Tarif.EngagementDeReprise.KilometragePrevisionnel;
                    km /= 12;
                    kmCalcul = km;
                }
                // N0 adds the current culture's group separators and no decimals, so 1250000 shows
                // as 1,250,000 under an English culture. A null result becomes an empty string.
                return new object[] { kmCalcul.HasValue ? kmCalcul.Value.ToString("N0") : String.Empty };
            }
            #endregion
        }

        /// <summary>
        /// Unités de mesure (pour chaque tranche) obligatoires
        /// </summary>
        [InversionOfControlComponent(
            ComponentLifeCycle.Default,
            ComponentServiceType.FirstImplementedInterface,
            typeof(IRegleMetier)
            )]
        public class UnitesDeMesuresObligatoires : RegleMetierBase
        {
            #region Constructeurs
            public UnitesDeMesuresObligatoires(IReferentielRepository referentielRepository) : base(
                referentielRepository, r => r.Erreurs.TEL_133, false)
            {
            }
            #endregion

            #region Méthodes protégées
            protected override bool EstApplicable(Interfaces.Modules.OrchestrationTarification.Objects.IDemande demande)
            {
                // Applies to buy-back types where an amount has been entered, either including or
                // excluding tax.
                return
                  ReferentielRepository.TypesEngagementRepriseRepository.EstAvecReprise(demande.Tarif.TypeEngagementReprise)
                  && (demande.Tarif.MontantRepriseTTC != null || demande.Tarif.MontantRepriseHT != null);
            }
            protected override bool EstValide(Interfaces.Modules.OrchestrationTarification.Objects.IDemande demande)
            {

                IEngagementReprise engagement = demande.Tarif.EngagementDeReprise;

                // Each missing piece fails the rule rather than skipping it: first no commitment,
                // then no buy-back mileage, then no tranche.
                if (engagement == null)
                {
                    return false;
                }

                if (engagement.KilometrageReprise == null)
                {
                    return false;
                }

                List<IDepassementKilometrage> depassements = engagement.ListDepassementKilometrage;

                // The empty case must be rejected here, because All returns true on an empty list.
                if (depassements == null || depassements.Count == 0)
                {
                    return false;
                }

                // Every tranche needs its TTC excess value and both bounds. A single tranche
                // missing DepassementKmMax makes the whole rule fail.
                return depassements.All(x => x.ValeurDepassementTTC != null && x.DepassementKmMin != null && x.DepassementKmMax != null);

            }

            #endregion
        }
    }
}
