/*
 * Decides when the financial engine may be built, rebuilt or re-run for a request.
 * EstMinimumRequisPourCreationTL3Tarification chains the private checks with short-circuit &&, so
 * a later check runs only when every earlier one passed. Each private check asks the injected
 * referential repository to classify codes such as approach, vehicle state, asset nature and
 * financing type. The two Doit methods look for changes to named IDemande property paths in a
 * PropertyChangerResult. The repository is the only state the methods share.
 */
using System;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageMoteurFinancier
{
    [InversionOfControlComponent(ServiceType = ComponentServiceType.KeepOnlyOnePublicContract)]
    public class MoteurFinancierValidateur : IMoteurFinancierValidateur
    {
        private readonly IReferentielRepository _referentielRepository;

        public MoteurFinancierValidateur(IReferentielRepository referentielRepository)
        {
            // The null guard lets every private check call the repository without testing it
            // first.
            _referentielRepository = referentielRepository ?? throw new ArgumentNullException("referentielRepository");
        }

        /// <summary>
        /// Détermine si les besoins minimum sont réunis pour l'appel au moteur financier.
        /// </summary>
        /// <param name="demande">La demande en cours.</param>
        /// <returns>Vrai si les besoins minimum sont réunis.</returns>
        public bool EstMinimumRequisPourCreationTL3Tarification(IDemande demande)
        {
            // Order matters: null request, then asset (price and vehicle state), approach,
            // financing type, and last the pricing-policy metadata. For example, a
            // MontantPrixAchatTTC of 0 returns false at once, before any approach or
            // financing-type query.
            return demande != null
                   && AInformationsBien(demande)
                   && AInformationsApprocheFinancement(demande)
                   && AInformationsTarif(demande)
                   && AInformationsMetaDonneesPolitiquePrix(demande);
        }

        /// <summary>
        /// Returns true when the manipulator holds no engine yet, whatever changed. Otherwise it
        /// returns true only when one of five paths changed: desired duration, desired budget,
        /// financial product, buyback commitment type or financial structure. Any other change
        /// returns false.
        /// </summary>
        public bool DoitCreerMoteurFinancierTarification(IMetaDonneesMoteurFinancierManipulateur metaDonneesManipulateur, PropertyChangerResult result)
        {
            if (!metaDonneesManipulateur.AMoteurFinancierTarification)
            {
                return true;
            }

            // Each lambda names one property path for ContainsPropertyChange to look for in the
            // result.
            if (result.ContainsPropertyChange((IDemande d) => d.DureeSouhaitee)
                || result.ContainsPropertyChange((IDemande d) => d.BudgetSouhaitee)
                || result.ContainsPropertyChange((IDemande d) => d.Tarif.ProduitFinancier)
                || result.ContainsPropertyChange((IDemande d) => d.Tarif.TypeEngagementReprise)
                || result.ContainsPropertyChange((IDemande d) => d.Tarif.StructureFinanciere))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns true when any one of the listed paths changed, false otherwise. The list covers
        /// HT and TTC amounts, rates, vehicle fields, fee and service metadata, the target rate and
        /// EstUnDossierScrivener. Each of the five paths tested by
        /// DoitCreerMoteurFinancierTarification is also in this list. So a change that makes
        /// creation necessary always makes this method return true as well.
        /// </summary>
        public bool DoitManipulerMoteurFinancierTarification(PropertyChangerResult result)
        {
            if (result.ContainsPropertyChange((IDemande d) => d.BudgetSouhaitee)
                || result.ContainsPropertyChange((IDemande d) => d.DureeSouhaitee)
                || result.ContainsPropertyChange((IDemande d) => d.TypeApprocheFinancement)
                || result.ContainsPropertyChange((IDemande d) => d.Bien.MontantPrixAchatTTC)
                || result.ContainsPropertyChange((IDemande d) => d.Bien.MontantPrixAchatHT)
                || result.ContainsPropertyChange((IDemande d) => d.Bien.FraisNonTaxes)
                || result.ContainsPropertyChange((IDemande d) => d.MetaDonneesMoteurFinancier.FraisDossierTauxTTC)
                || result.ContainsPropertyChange((IDemande d) => d.MetaDonneesMoteurFinancier.FraisDossierMontantMinimumTTC)
                || result.ContainsPropertyChange((IDemande d) => d.MetaDonneesMoteurFinancier.FraisDossierMontantMaximumTTC)
                || result.ContainsPropertyChange((IDemande d) => d.MetaDonneesMoteurFinancier.FraisDossierMontantForfaitaireTTC)
                || result.ContainsPropertyChange((IDemande d) => d.MetaDonneesGage.FraisGage)
                || result.ContainsPropertyChange((IDemande d) => d.Tarif.ProduitFinancier)
                || result.ContainsPropertyChange((IDemande d) => d.Tarif.TypeEngagementReprise)
                || result.ContainsPropertyChange((IDemande d) => d.Tarif.StructureFinanciere)
                || result.ContainsPropertyChange((IDemande d) => d.Tarif.TypeFinancement)
                || result.ContainsPropertyChange((IDemande d) => d.Tarif.MontantApportTTC)
                || result.ContainsPropertyChange((IDemande d) => d.Tarif.MontantApportHT)
                || result.ContainsPropertyChange((IDemande d) => d.Tarif.MontantPremierLoyerTTC)
                || result.ContainsPropertyChange((IDemande d) => d.Tarif.MontantPremierLoyerHT)
                || result.ContainsPropertyChange((IDemande d) => d.Tarif.MontantOptionAchatTTC)
                || result.ContainsPropertyChange((IDemande d) => d.Tarif.MontantOptionAchatHT)
                || result.ContainsPropertyChange((IDemande d) => d.Tarif.MontantRepriseTTC)
                || result.ContainsPropertyChange((IDemande d) => d.Tarif.MontantRepriseHT)
                || result.ContainsPropertyChange((IDemande d) => d.Tarif.NiveauPrix)
                || result.ContainsPropertyChange((IDemande d) => d.Tarif.TauxRepriseTTC)
                || result.ContainsPropertyChange((IDemande d) => d.Tarif.TauxRepriseHT)
                || result.ContainsPropertyChange((IDemande d) => d.Tarif.TauxTAEG)
                || result.ContainsPropertyChange((IDemande d) => d.Tarif.TauxTAEGBareme)
                || result.ContainsPropertyChange((IDemande d) => d.Tarif.TauxTEG)
                || result.ContainsPropertyChange((IDemande d) => d.Tarif.TauxTEGBareme)
                || result.ContainsPropertyChange((IDemande d) => d.Tarif.TauxTICA)
                || result.ContainsPropertyChange((IDemande d) => d.Tarif.TauxTICABareme)
                || result.ContainsPropertyChange((IDemande d) => d.Tarif.TauxTAEA)
                || result.ContainsPropertyChange((IDemande d) => d.Tarif.TauxMajorationER)
                || result.ContainsPropertyChange((IDemande d) => d.Tarif.EngagementDeReprise.KilometragePrevisionnel)
                || result.ContainsPropertyChange((IDemande d) => d.MetaDonneesPolitiquePrestation.MontantPrestationParPeriodeTTC)
                || result.ContainsPropertyChange((IDemande d) => d.MetaDonneesPolitiquePrestation.MontantPrestationGlobalTTC)
                || result.ContainsPropertyChange((IDemande d) => d.MetaDonneesPolitiquePrestation.AssuranceDePersonneMontantParPeriodeTTC)
                || result.ContainsPropertyChange((IDemande d) => d.MetaDonneesPolitiquePrestation.AssuranceDePersonneMontantGlobalTTC)
                || result.ContainsPropertyChange((IDemande d) => d.MetaDonneesPolitiquePrix.FraisDossier)
                || result.ContainsPropertyChange((IDemande d) => d.MetaDonneesPolitiquePrix.GrilleDeTaux)
                || result.ContainsPropertyChange((IDemande d) => d.MetaDonneesPolitiquePrix.TypeTauxCourant)
                || result.ContainsPropertyChange((IDemande d) => d.Bien.EtatVehicule)
                || result.ContainsPropertyChange((IDemande d) => d.Bien.DateMiseEnCirculation)
                || result.ContainsPropertyChange((IDemande d) => d.Bien.KilometrageCompteur)
                || result.ContainsPropertyChange((IDemande d) => d.MetaDonneesMoteurFinancier.TauxCible)
                || result.ContainsPropertyChange((IDemande d) => d.EstUnDossierScrivener))
            {
                return true;
            }

            return false;
        }

        #region Méthodes privées

        /// <summary>
        /// Returns true when the approach is a budget approach with BudgetSouhaitee set, or a
        /// duration approach with DureeSouhaitee set. Example: a duration approach with a duration
        /// set fails the budget test, enters the inner block, passes the duration test and returns
        /// true. A budget approach with no budget fails both tests and returns false.
        /// </summary>
        private bool AInformationsApprocheFinancement(IDemande demande)
        {
            if (demande != null)
            {
                // The block is entered only when the budget path fails. From there, return false
                // is reached only when the duration path fails as well.
                if (!_referentielRepository.TypesApprocheFinancement.EstUneApprocheBudget(demande.TypeApprocheFinancement)
                    || !demande.BudgetSouhaitee.HasValue)
                {
                    if (!_referentielRepository.TypesApprocheFinancement.EstUneApprocheDuree(demande.TypeApprocheFinancement)
                        || !demande.DureeSouhaitee.HasValue)
                    {
                        return false;
                    }
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Needs a strictly positive TTC purchase price and complete vehicle-state data. A price of
        /// 0 returns false without querying the vehicle state.
        /// </summary>
        private bool AInformationsBien(IDemande demande)
        {
            if (demande != null
                && (demande.Bien.MontantPrixAchatTTC > 0
                    && AInformationsEtatVehicule(demande)))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Any vehicle state not classed as used passes with no more data. A used vehicle needs
        /// DateMiseEnCirculation, then either a caravan or mobile-home nature or an odometer
        /// reading above 0. Example: a used car with a date and an odometer of 0 returns false. A
        /// used mobile home with a date and an odometer of 0 returns true.
        /// </summary>
        private bool AInformationsEtatVehicule(IDemande demande)
        {
            if (demande == null)
            {
                return false;
            }

            if (_referentielRepository.EtatsVehicule.EstOccassion(demande.Bien.EtatVehicule))
            {
                if (!demande.Bien.DateMiseEnCirculation.HasValue)
                {
                    return false;
                }

                if (_referentielRepository.NatureBiens.EstCaravane(demande.Bien.Nature)
                    || _referentielRepository.NatureBiens.EstMobileHome(demande.Bien.Nature)
                    || demande.Bien.KilometrageCompteur > 0)
                {
                    return true;
                }

                return false;
            }

            return true;
        }

        /// <summary>
        /// Needs FraisDossier and a rate grid that is both present and non-empty. Count is read
        /// only after the null test, so an empty grid fails rather than throwing.
        /// </summary>
        private bool AInformationsMetaDonneesPolitiquePrix(IDemande demande)
        {
            if (demande != null
                && demande.MetaDonneesPolitiquePrix.FraisDossier != null
                && demande.MetaDonneesPolitiquePrix.GrilleDeTaux != null
                && demande.MetaDonneesPolitiquePrix.GrilleDeTaux.Count > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// True only for a credit-cool financing type with the two buyback amounts, the buyback
        /// rate and the forecast mileage all strictly above 0. MontantRepriseTTC is nullable, so a
        /// missing value makes its lifted &gt; comparison false.
        /// </summary>
        private bool AInformationsPourCreditCool(IDemande demande)
        {
            // The type is tested again here, so the method returns false for any other financing
            // type whoever calls it.
            if (demande != null && _referentielRepository.TypesFinancement.EstCreditCool(demande.Tarif.TypeFinancement))
            {
                if (demande.Tarif.MontantRepriseTTC > 0
                    && demande.Tarif.MontantRepriseHT > 0
                    && demande.Tarif.TauxRepriseTTC > 0
                    && demande.Tarif.EngagementDeReprise.KilometragePrevisionnel > 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// True for the four long-term-rental buyback types only when MontantRepriseTTC has a value
        /// above 0.
        /// </summary>
        private bool AInformationsPourLocationLongueDureeAvecReprise(IDemande demande)
        {
            if (demande != null
                && (_referentielRepository.TypesFinancement.EstLocationLongueDureeEngagementRepriseConcessionnaire(demande.Tarif.TypeFinancement)
                    || _referentielRepository.TypesFinancement.EstLocationLongueDureeEngagementRepriseConcessionnaireTousLoyersIdentiques(
                        demande.Tarif.TypeFinancement)
                    || _referentielRepository.TypesFinancement.EstLocationLongueDureeEngagementRepriseSocieteGestion(demande.Tarif.TypeFinancement)
                    || _referentielRepository.TypesFinancement.EstLocationLongueDureeEngagementRepriseSocieteGestionTousLoyersIdentiques(
                        demande.Tarif.TypeFinancement))
                && demande.Tarif.MontantRepriseTTC.HasValue
                && demande.Tarif.MontantRepriseTTC.Value > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Same rule as the long-term-rental variant, applied to the four
        /// lease-with-purchase-option buyback types.
        /// </summary>
        private bool AInformationsPourLocationOptionAchatAvecReprise(IDemande demande)
        {
            if (demande != null
                && (_referentielRepository.TypesFinancement.EstLocationOptionAchatEngagementRepriseConcessionnaire(demande.Tarif.TypeFinancement)
                    || _referentielRepository.TypesFinancement
                        .EstLocationOptionAchatEngagementRepriseConcessionnaireTousLoyersIdentiques(demande.Tarif.TypeFinancement)
                    || _referentielRepository.TypesFinancement.EstLocationOptionAchatEngagementRepriseSocieteGestion(demande.Tarif.TypeFinancement)
                    || _referentielRepository.TypesFinancement.EstLocationOptionAchatEngagementRepriseSocieteGestionTousLoyersIdentiques(
                        demande.Tarif.TypeFinancement))
                && demande.Tarif.MontantRepriseTTC.HasValue
                && demande.Tarif.MontantRepriseTTC.Value > 0)
            {
                return true;
            }

            return false;
        }

        private bool AInformationsTarif(IDemande demande)
        {
            return demande != null && AInformationsTypeFinancement(demande);
        }

        /// <summary>
        /// First applies the down-payment rule for every type. It then sends the request to the
        /// check for its financing-type group, and returns that check's result without falling
        /// through to the next group.
        /// </summary>
        private bool AInformationsTypeFinancement(IDemande demande)
        {
            if (demande == null)
            {
                return false;
            }

            var tf = demande.Tarif.TypeFinancement;

            // A TTC down payment is required unless the structure has all rents identical.
            // Example: a structure with differing rents and a null MontantApportTTC returns false
            // before any type check.
            if (!_referentielRepository.StructureFinanciereRepository.EstTousLoyersIdentiques(demande.Tarif.StructureFinanciere) && !demande.Tarif.MontantApportTTC.HasValue)
            {
                return false;
            }

            if (_referentielRepository.TypesFinancement.EstCreditCool(tf))
            {
                return AInformationsPourCreditCool(demande);
            }

            if (_referentielRepository.TypesFinancement.EstLocationOptionAchatEngagementRepriseConcessionnaire(tf)
                || _referentielRepository.TypesFinancement
                    .EstLocationOptionAchatEngagementRepriseConcessionnaireTousLoyersIdentiques(tf)
                || _referentielRepository.TypesFinancement.EstLocationOptionAchatEngagementRepriseSocieteGestion(tf)
                || _referentielRepository.TypesFinancement.EstLocationOptionAchatEngagementRepriseSocieteGestionTousLoyersIdentiques(tf))
            {
                return AInformationsPourLocationOptionAchatAvecReprise(demande);
            }

            if (_referentielRepository.TypesFinancement.EstLocationLongueDureeEngagementRepriseConcessionnaire(tf)
                || _referentielRepository.TypesFinancement.EstLocationLongueDureeEngagementRepriseConcessionnaireTousLoyersIdentiques(tf)
                || _referentielRepository.TypesFinancement.EstLocationLongueDureeEngagementRepriseSocieteGestion(tf)
                || _referentielRepository.TypesFinancement.EstLocationLongueDureeEngagementRepriseSocieteGestionTousLoyersIdentiques(tf))
            {
                return AInformationsPourLocationLongueDureeAvecReprise(demande);
            }

            // Financing types outside the three groups need no buyback data.
            return true;
        }
        #endregion
    }
}
