/*
 * Picks the list of request properties that must be non-null for a pricing request, based on who
 * the user is and on the tariff's financing type. GetProprietesObligatoires is the only entry
 * point. It first tests the non-agency case where the tariff requires an OrigineApport. It then
 * walks the financing-type predicates of the repository passed through the base constructor, and
 * returns the list builder for the first match. Each builder is an iterator that yields one
 * NonNull entry per property path, so no entry is built until the caller enumerates the result. A
 * request matching no branch gets an empty sequence.
 */
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using System.Collections.Generic;
using System.Linq;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageReglesMetiers
{
    /// <summary>
    /// The attribute names IProprieteObligatoireRegleMetier as the component type for this class.
    /// NonNull and ReferentielRepository, used by every method below, come from
    /// ProprieteObligatoireRegleMetierBase.
    /// </summary>
    [InversionOfControlComponent(type: typeof(IProprieteObligatoireRegleMetier))]
    public class ProprietesObligatoiresTarif : ProprieteObligatoireRegleMetierBase
    {
        /// <summary>
        /// The repository is only handed to the base. GetProprietesObligatoires reads it back
        /// through ReferentielRepository.TypesFinancement to classify the tariff's financing type.
        /// </summary>
        public ProprietesObligatoiresTarif(IReferentielRepository referentielRepository)
            : base(referentielRepository)
        {
        }

        /// <summary>
        /// Tests conditions in a fixed order and returns on the first match, so branch order is
        /// rule priority: a financing type for which two predicates hold gets the list of the
        /// earlier one. Only Utilisateur, the EstOrigineApportObligatoire flag and TypeFinancement
        /// are read here. The builders are iterators, so calling one runs none of its body, and the
        /// NonNull entries are made only when the caller enumerates the returned sequence.
        /// </summary>
        public override IEnumerable<IProprieteObligatoire> GetProprietesObligatoires(IDemande demande)
        {
            // This rule overrides every financing type, but only for non-agency users; because of
            // the &&, EstOrigineApportObligatoire is not read when EstAgence() is true. Example: a
            // non-agency user whose tariff has the flag set and passes
            // EstLocationOptionAchatClassique gets the 26 entries of EnOrigineApportObligatoire.
            // An agency user on the same tariff falls through to EnLocationOptionAchatClassique
            // and gets 24 entries, without OrigineApport or its Code.
            if (!demande.Utilisateur.EstAgence() && demande.Tarif.EstOrigineApportObligatoire)
            {
                return EnOrigineApportObligatoire(demande);
            }
            else if (ReferentielRepository.TypesFinancement.EstCreditClassique(demande.Tarif.TypeFinancement))
            {
                // Credit classique gets the shortest list, 14 entries, with none of the reprise,
                // deposit, premier loyer or option achat values.
                return EnCreditClassique(demande);
            }
            else if (ReferentielRepository.TypesFinancement.EstCreditCool(demande.Tarif.TypeFinancement))
            {
                // Credit cool gets the classique entries plus the reprise amounts, rates, planned
                // mileage and EngagementDeReprise, 20 entries in all.
                return EnCreditCool(demande);
            }
            else if (ReferentielRepository.TypesFinancement.EstLocationOptionAchatClassique(demande.Tarif.TypeFinancement))
            {
                // From here each financing type is followed by its TousLoyersIdentiques
                // counterpart. The counterpart's list drops MontantApportTTC and the
                // MontantPremierLoyer pair, going from 24 entries to 21.
                return EnLocationOptionAchatClassique(demande);
            }
            else if (ReferentielRepository.TypesFinancement.EstLocationOptionAchatClassiqueTousLoyersIdentiques(demande.Tarif.TypeFinancement))
            {
                return EnLocationOptionAchatClassiqueTousLoyersIdentiques(demande);
            }
            else if(ReferentielRepository.TypesFinancement.EstLocationOptionAchatEngagementRepriseConcessionnaire(demande.Tarif.TypeFinancement))
            {
                // Its list has the same 24 entries as the classique one; only this predicate tells
                // the two cases apart.
                return EnLocationOptionAchatEngagementRepriseConcessionnaire(demande);
            }
            else if(ReferentielRepository.TypesFinancement.EstLocationOptionAchatEngagementRepriseConcessionnaireTousLoyersIdentiques(demande.Tarif.TypeFinancement))
            {
                return EnLocationOptionAchatEngagementRepriseConcessionnaireTousLoyersIdentiques(demande);
            }
            else if(ReferentielRepository.TypesFinancement.EstLocationOptionAchatEngagementRepriseSocieteGestion(demande.Tarif.TypeFinancement))
            {
                // Again 24 entries, identical to the two location option achat lists above.
                return EnLocationOptionAchatEngagementRepriseSocieteGestion(demande);
            }
            else if(ReferentielRepository.TypesFinancement.EstLocationOptionAchatEngagementRepriseSocieteGestionTousLoyersIdentiques(demande.Tarif.TypeFinancement))
            {
                return EnLocationOptionAchatEngagementRepriseSocieteGestionTousLoyersIdentiques(demande);
            }
            else if(ReferentielRepository.TypesFinancement.EstLocationLongueDureeEngagementRepriseConcessionnaire(demande.Tarif.TypeFinancement))
            {
                // The location longue duree builders require exactly the same entries as the
                // location option achat builders of the same shape.
                return EnLocationLongueDureeEngagementRepriseConcessionnaire(demande);
            }
            else if(ReferentielRepository.TypesFinancement.EstLocationLongueDureeEngagementRepriseConcessionnaireTousLoyersIdentiques(demande.Tarif.TypeFinancement))
            {
                return EnLocationLongueDureeEngagementRepriseConcessionnaireTousLoyersIdentiques(demande);
            }
            else if(ReferentielRepository.TypesFinancement.EstLocationLongueDureeEngagementRepriseSocieteGestion(demande.Tarif.TypeFinancement))
            {
                return EnLocationLongueDureeEngagementRepriseSocieteGestion(demande);
            }
            else if(ReferentielRepository.TypesFinancement.EstLocationLongueDureeEngagementRepriseSocieteGestionTousLoyersIdentiques(demande.Tarif.TypeFinancement))
            {
                return EnLocationLongueDureeEngagementRepriseSocieteGestionTousLoyersIdentiques(demande);
            }
            else
            {
                // Falling through every test returns an empty sequence rather than null, so a
                // caller can enumerate it without a null check and finds no required property.
                return Enumerable.Empty<IProprieteObligatoire>();
            }
        }

        /// <summary>
        /// As in every builder below, calling this method only creates the sequence. Each NonNull
        /// entry is created as the caller reaches it, and again on each new enumeration. The first
        /// ten entries, ProduitCommercial through TypeEngagementReprise.Code, open all thirteen
        /// lists in the same order.
        /// </summary>
        protected IEnumerable<IProprieteObligatoire> EnCreditClassique(IDemande demande)
        {
            // Each object and its Code are separate entries, in this order, in every list.
            yield return NonNull(d => d.Tarif.ProduitCommercial);
            yield return NonNull(d => d.Tarif.ProduitCommercial.Code);
            yield return NonNull(d => d.Tarif.ProduitFinancier);
            yield return NonNull(d => d.Tarif.ProduitFinancier.Code);
            yield return NonNull(d => d.Tarif.StructureFinanciere);
            yield return NonNull(d => d.Tarif.StructureFinanciere.Code);
            yield return NonNull(d => d.Tarif.TypeFinancement);
            yield return NonNull(d => d.Tarif.TypeFinancement.Code);
            // TypeEngagementReprise and its Code are required even here, where no other reprise
            // value is.
            yield return NonNull(d => d.Tarif.TypeEngagementReprise);
            yield return NonNull(d => d.Tarif.TypeEngagementReprise.Code);
            // MontantApportTTC is the only amount this list requires.
            yield return NonNull(d => d.Tarif.MontantApportTTC);
            // TiersPayeur and its Code appear in all thirteen lists, just before the closing
            // seller entry.
            yield return NonNull(d => d.Tarif.TiersPayeur);
            yield return NonNull(d => d.Tarif.TiersPayeur.Code);
            // Vendeur.CodeTiers closes every list and is the only entry read from the request's
            // Vendeur rather than its Tarif.
            yield return NonNull(d => d.Vendeur.CodeTiers);
        }

        /// <summary>
        /// Keeps the first eleven entries of EnCreditClassique. It then adds the reprise amounts
        /// and rates in TTC and HT, the planned mileage and EngagementDeReprise. It has no deposit,
        /// premier loyer or option achat entry.
        /// </summary>
        protected IEnumerable<IProprieteObligatoire> EnCreditCool(IDemande demande)
        {
            yield return NonNull(d => d.Tarif.ProduitCommercial);
            yield return NonNull(d => d.Tarif.ProduitCommercial.Code);
            yield return NonNull(d => d.Tarif.ProduitFinancier);
            yield return NonNull(d => d.Tarif.ProduitFinancier.Code);
            yield return NonNull(d => d.Tarif.StructureFinanciere);
            yield return NonNull(d => d.Tarif.StructureFinanciere.Code);
            yield return NonNull(d => d.Tarif.TypeFinancement);
            yield return NonNull(d => d.Tarif.TypeFinancement.Code);
            yield return NonNull(d => d.Tarif.TypeEngagementReprise);
            yield return NonNull(d => d.Tarif.TypeEngagementReprise.Code);
            yield return NonNull(d => d.Tarif.MontantApportTTC);
            // The four reprise values, each in TTC and HT, keep this order in every list that
            // requires them.
            yield return NonNull(d => d.Tarif.MontantRepriseTTC);
            yield return NonNull(d => d.Tarif.MontantRepriseHT);
            yield return NonNull(d => d.Tarif.TauxRepriseTTC);
            yield return NonNull(d => d.Tarif.TauxRepriseHT);
            // The planned mileage is reached through EngagementDeReprise in every list except
            // credit classique.
            yield return NonNull(d => d.Tarif.EngagementDeReprise.KilometragePrevisionnel);
            yield return NonNull(d => d.Tarif.TiersPayeur);
            yield return NonNull(d => d.Tarif.TiersPayeur.Code);
            // EngagementDeReprise on its own is required only in this list; the other lists check
            // just its KilometragePrevisionnel.
            yield return NonNull(d => d.Tarif.EngagementDeReprise);
            yield return NonNull(d => d.Vendeur.CodeTiers);
        }

        /// <summary>
        /// Location longue duree with the reprise commitment named Concessionnaire: 24 entries.
        /// After MontantApportTTC come the reprise block and mileage, then MontantDepotDeGarantie,
        /// the MontantPremierLoyer pair and the MontantOptionAchat pair. Each list is written out
        /// separately, so editing this one changes only the financing type routed here, not its
        /// identical siblings.
        /// </summary>
        protected IEnumerable<IProprieteObligatoire> EnLocationLongueDureeEngagementRepriseConcessionnaire(IDemande demande)
        {
            yield return NonNull(d => d.Tarif.ProduitCommercial);
            yield return NonNull(d => d.Tarif.ProduitCommercial.Code);
            yield return NonNull(d => d.Tarif.ProduitFinancier);
            yield return NonNull(d => d.Tarif.ProduitFinancier.Code);
            yield return NonNull(d => d.Tarif.StructureFinanciere);
            yield return NonNull(d => d.Tarif.StructureFinanciere.Code);
            yield return NonNull(d => d.Tarif.TypeFinancement);
            yield return NonNull(d => d.Tarif.TypeFinancement.Code);
            yield return NonNull(d => d.Tarif.TypeEngagementReprise);
            yield return NonNull(d => d.Tarif.TypeEngagementReprise.Code);
            // MontantApportTTC is present here but absent from the TousLoyersIdentiques variant.
            yield return NonNull(d => d.Tarif.MontantApportTTC);
            yield return NonNull(d => d.Tarif.MontantRepriseTTC);
            yield return NonNull(d => d.Tarif.MontantRepriseHT);
            yield return NonNull(d => d.Tarif.TauxRepriseTTC);
            yield return NonNull(d => d.Tarif.TauxRepriseHT);
            yield return NonNull(d => d.Tarif.EngagementDeReprise.KilometragePrevisionnel);
            // MontantDepotDeGarantie is required in every location list, including the
            // TousLoyersIdentiques ones, but in neither credit list.
            yield return NonNull(d => d.Tarif.MontantDepotDeGarantie);
            // The MontantPremierLoyer pair appears only in the six 24-entry location lists and in
            // EnOrigineApportObligatoire.
            yield return NonNull(d => d.Tarif.MontantPremierLoyerTTC);
            yield return NonNull(d => d.Tarif.MontantPremierLoyerHT);
            // The MontantOptionAchat pair is required by every location list and by
            // EnOrigineApportObligatoire, with TTC and HT as separate entries.
            yield return NonNull(d => d.Tarif.MontantOptionAchatTTC);
            yield return NonNull(d => d.Tarif.MontantOptionAchatHT);
            yield return NonNull(d => d.Tarif.TiersPayeur);
            yield return NonNull(d => d.Tarif.TiersPayeur.Code);
            yield return NonNull(d => d.Vendeur.CodeTiers);
        }

        /// <summary>
        /// Same order as the list above without MontantApportTTC and the MontantPremierLoyer pair,
        /// 24 − 3 = 21 entries. The deposit and option achat amounts stay required.
        /// </summary>
        protected IEnumerable<IProprieteObligatoire> EnLocationLongueDureeEngagementRepriseConcessionnaireTousLoyersIdentiques(IDemande demande)
        {
            yield return NonNull(d => d.Tarif.ProduitCommercial);
            yield return NonNull(d => d.Tarif.ProduitCommercial.Code);
            yield return NonNull(d => d.Tarif.ProduitFinancier);
            yield return NonNull(d => d.Tarif.ProduitFinancier.Code);
            yield return NonNull(d => d.Tarif.StructureFinanciere);
            yield return NonNull(d => d.Tarif.StructureFinanciere.Code);
            yield return NonNull(d => d.Tarif.TypeFinancement);
            yield return NonNull(d => d.Tarif.TypeFinancement.Code);
            yield return NonNull(d => d.Tarif.TypeEngagementReprise);
            yield return NonNull(d => d.Tarif.TypeEngagementReprise.Code);
            // With MontantApportTTC absent, the reprise block follows TypeEngagementReprise.Code
            // directly.
            yield return NonNull(d => d.Tarif.MontantRepriseTTC);
            yield return NonNull(d => d.Tarif.MontantRepriseHT);
            yield return NonNull(d => d.Tarif.TauxRepriseTTC);
            yield return NonNull(d => d.Tarif.TauxRepriseHT);
            yield return NonNull(d => d.Tarif.EngagementDeReprise.KilometragePrevisionnel);
            // The deposit remains required when the premier loyer values are not.
            yield return NonNull(d => d.Tarif.MontantDepotDeGarantie);
            yield return NonNull(d => d.Tarif.MontantOptionAchatTTC);
            yield return NonNull(d => d.Tarif.MontantOptionAchatHT);
            yield return NonNull(d => d.Tarif.TiersPayeur);
            yield return NonNull(d => d.Tarif.TiersPayeur.Code);
            yield return NonNull(d => d.Vendeur.CodeTiers);
        }

        /// <summary>
        /// Entry for entry the same as EnLocationLongueDureeEngagementRepriseConcessionnaire.
        /// Because the two are separate methods, a change to one leaves the other as it is.
        /// </summary>
        protected IEnumerable<IProprieteObligatoire> EnLocationLongueDureeEngagementRepriseSocieteGestion(IDemande demande)
        {
            yield return NonNull(d => d.Tarif.ProduitCommercial);
            yield return NonNull(d => d.Tarif.ProduitCommercial.Code);
            yield return NonNull(d => d.Tarif.ProduitFinancier);
            yield return NonNull(d => d.Tarif.ProduitFinancier.Code);
            yield return NonNull(d => d.Tarif.StructureFinanciere);
            yield return NonNull(d => d.Tarif.StructureFinanciere.Code);
            yield return NonNull(d => d.Tarif.TypeFinancement);
            yield return NonNull(d => d.Tarif.TypeFinancement.Code);
            yield return NonNull(d => d.Tarif.TypeEngagementReprise);
            yield return NonNull(d => d.Tarif.TypeEngagementReprise.Code);
            yield return NonNull(d => d.Tarif.MontantApportTTC);
            yield return NonNull(d => d.Tarif.MontantRepriseTTC);
            yield return NonNull(d => d.Tarif.MontantRepriseHT);
            yield return NonNull(d => d.Tarif.TauxRepriseTTC);
            yield return NonNull(d => d.Tarif.TauxRepriseHT);
            yield return NonNull(d => d.Tarif.EngagementDeReprise.KilometragePrevisionnel);
            yield return NonNull(d => d.Tarif.MontantDepotDeGarantie);
            yield return NonNull(d => d.Tarif.MontantPremierLoyerTTC);
            yield return NonNull(d => d.Tarif.MontantPremierLoyerHT);
            yield return NonNull(d => d.Tarif.MontantOptionAchatTTC);
            yield return NonNull(d => d.Tarif.MontantOptionAchatHT);
            yield return NonNull(d => d.Tarif.TiersPayeur);
            yield return NonNull(d => d.Tarif.TiersPayeur.Code);
            yield return NonNull(d => d.Vendeur.CodeTiers);
        }

        /// <summary>
        /// The same 21 entries, in the same order, as the other TousLoyersIdentiques builders.
        /// </summary>
        protected IEnumerable<IProprieteObligatoire> EnLocationLongueDureeEngagementRepriseSocieteGestionTousLoyersIdentiques(IDemande demande)
        {
            yield return NonNull(d => d.Tarif.ProduitCommercial);
            yield return NonNull(d => d.Tarif.ProduitCommercial.Code);
            yield return NonNull(d => d.Tarif.ProduitFinancier);
            yield return NonNull(d => d.Tarif.ProduitFinancier.Code);
            yield return NonNull(d => d.Tarif.StructureFinanciere);
            yield return NonNull(d => d.Tarif.StructureFinanciere.Code);
            yield return NonNull(d => d.Tarif.TypeFinancement);
            yield return NonNull(d => d.Tarif.TypeFinancement.Code);
            yield return NonNull(d => d.Tarif.TypeEngagementReprise);
            yield return NonNull(d => d.Tarif.TypeEngagementReprise.Code);
            yield return NonNull(d => d.Tarif.MontantRepriseTTC);
            yield return NonNull(d => d.Tarif.MontantRepriseHT);
            yield return NonNull(d => d.Tarif.TauxRepriseTTC);
            yield return NonNull(d => d.Tarif.TauxRepriseHT);
            yield return NonNull(d => d.Tarif.EngagementDeReprise.KilometragePrevisionnel);
            yield return NonNull(d => d.Tarif.MontantDepotDeGarantie);
            yield return NonNull(d => d.Tarif.MontantOptionAchatTTC);
            yield return NonNull(d => d.Tarif.MontantOptionAchatHT);
            yield return NonNull(d => d.Tarif.TiersPayeur);
            yield return NonNull(d => d.Tarif.TiersPayeur.Code);
            yield return NonNull(d => d.Vendeur.CodeTiers);
        }

        /// <summary>
        /// 24 entries, identical to the location longue duree lists. EnOrigineApportObligatoire is
        /// this list with OrigineApport and its Code inserted after MontantApportTTC.
        /// </summary>
        protected IEnumerable<IProprieteObligatoire> EnLocationOptionAchatClassique(IDemande demande)
        {
            yield return NonNull(d => d.Tarif.ProduitCommercial);
            yield return NonNull(d => d.Tarif.ProduitCommercial.Code);
            yield return NonNull(d => d.Tarif.ProduitFinancier);
            yield return NonNull(d => d.Tarif.ProduitFinancier.Code);
            yield return NonNull(d => d.Tarif.StructureFinanciere);
            yield return NonNull(d => d.Tarif.StructureFinanciere.Code);
            yield return NonNull(d => d.Tarif.TypeFinancement);
            yield return NonNull(d => d.Tarif.TypeFinancement.Code);
            yield return NonNull(d => d.Tarif.TypeEngagementReprise);
            yield return NonNull(d => d.Tarif.TypeEngagementReprise.Code);
            yield return NonNull(d => d.Tarif.MontantApportTTC);
            yield return NonNull(d => d.Tarif.MontantRepriseTTC);
            yield return NonNull(d => d.Tarif.MontantRepriseHT);
            yield return NonNull(d => d.Tarif.TauxRepriseTTC);
            yield return NonNull(d => d.Tarif.TauxRepriseHT);
            // In this list the planned mileage follows straight after TauxRepriseHT.
            yield return NonNull(d => d.Tarif.EngagementDeReprise.KilometragePrevisionnel);
            // From here the list runs deposit, premier loyer pair, option achat pair, then the
            // closing third-party and seller entries.
            yield return NonNull(d => d.Tarif.MontantDepotDeGarantie);
            yield return NonNull(d => d.Tarif.MontantPremierLoyerTTC);
            yield return NonNull(d => d.Tarif.MontantPremierLoyerHT);
            yield return NonNull(d => d.Tarif.MontantOptionAchatTTC);
            yield return NonNull(d => d.Tarif.MontantOptionAchatHT);
            yield return NonNull(d => d.Tarif.TiersPayeur);
            yield return NonNull(d => d.Tarif.TiersPayeur.Code);
            yield return NonNull(d => d.Vendeur.CodeTiers);
        }

        /// <summary>
        /// 21 entries, as in all five TousLoyersIdentiques builders: no MontantApportTTC and no
        /// MontantPremierLoyer pair.
        /// </summary>
        protected IEnumerable<IProprieteObligatoire> EnLocationOptionAchatClassiqueTousLoyersIdentiques(IDemande demande)
        {
            yield return NonNull(d => d.Tarif.ProduitCommercial);
            yield return NonNull(d => d.Tarif.ProduitCommercial.Code);
            yield return NonNull(d => d.Tarif.ProduitFinancier);
            yield return NonNull(d => d.Tarif.ProduitFinancier.Code);
            yield return NonNull(d => d.Tarif.StructureFinanciere);
            yield return NonNull(d => d.Tarif.StructureFinanciere.Code);
            yield return NonNull(d => d.Tarif.TypeFinancement);
            yield return NonNull(d => d.Tarif.TypeFinancement.Code);
            yield return NonNull(d => d.Tarif.TypeEngagementReprise);
            yield return NonNull(d => d.Tarif.TypeEngagementReprise.Code);
            yield return NonNull(d => d.Tarif.MontantRepriseTTC);
            yield return NonNull(d => d.Tarif.MontantRepriseHT);
            yield return NonNull(d => d.Tarif.TauxRepriseTTC);
            yield return NonNull(d => d.Tarif.TauxRepriseHT);
            yield return NonNull(d => d.Tarif.EngagementDeReprise.KilometragePrevisionnel);
            yield return NonNull(d => d.Tarif.MontantDepotDeGarantie);
            yield return NonNull(d => d.Tarif.MontantOptionAchatTTC);
            yield return NonNull(d => d.Tarif.MontantOptionAchatHT);
            yield return NonNull(d => d.Tarif.TiersPayeur);
            yield return NonNull(d => d.Tarif.TiersPayeur.Code);
            yield return NonNull(d => d.Vendeur.CodeTiers);
        }
        
        /// <summary>
        /// Same 24 entries as EnLocationOptionAchatClassique; only the branch taken in
        /// GetProprietesObligatoires distinguishes them.
        /// </summary>
        protected IEnumerable<IProprieteObligatoire> EnLocationOptionAchatEngagementRepriseConcessionnaire(IDemande demande)
        {
            yield return NonNull(d => d.Tarif.ProduitCommercial);
            yield return NonNull(d => d.Tarif.ProduitCommercial.Code);
            yield return NonNull(d => d.Tarif.ProduitFinancier);
            yield return NonNull(d => d.Tarif.ProduitFinancier.Code);
            yield return NonNull(d => d.Tarif.StructureFinanciere);
            yield return NonNull(d => d.Tarif.StructureFinanciere.Code);
            yield return NonNull(d => d.Tarif.TypeFinancement);
            yield return NonNull(d => d.Tarif.TypeFinancement.Code);
            yield return NonNull(d => d.Tarif.TypeEngagementReprise);
            yield return NonNull(d => d.Tarif.TypeEngagementReprise.Code);
            yield return NonNull(d => d.Tarif.MontantApportTTC);
            yield return NonNull(d => d.Tarif.MontantRepriseTTC);
            yield return NonNull(d => d.Tarif.MontantRepriseHT);
            yield return NonNull(d => d.Tarif.TauxRepriseTTC);
            yield return NonNull(d => d.Tarif.TauxRepriseHT);
            yield return NonNull(d => d.Tarif.EngagementDeReprise.KilometragePrevisionnel);
            yield return NonNull(d => d.Tarif.MontantDepotDeGarantie);
            yield return NonNull(d => d.Tarif.MontantPremierLoyerTTC);
            yield return NonNull(d => d.Tarif.MontantPremierLoyerHT);
            yield return NonNull(d => d.Tarif.MontantOptionAchatTTC);
            yield return NonNull(d => d.Tarif.MontantOptionAchatHT);
            yield return NonNull(d => d.Tarif.TiersPayeur);
            yield return NonNull(d => d.Tarif.TiersPayeur.Code);
            yield return NonNull(d => d.Vendeur.CodeTiers);
        }

        /// <summary>
        /// Same 21 entries as EnLocationOptionAchatClassiqueTousLoyersIdentiques.
        /// </summary>
        protected IEnumerable<IProprieteObligatoire> EnLocationOptionAchatEngagementRepriseConcessionnaireTousLoyersIdentiques(IDemande demande)
        {
            yield return NonNull(d => d.Tarif.ProduitCommercial);
            yield return NonNull(d => d.Tarif.ProduitCommercial.Code);
            yield return NonNull(d => d.Tarif.ProduitFinancier);
            yield return NonNull(d => d.Tarif.ProduitFinancier.Code);
            yield return NonNull(d => d.Tarif.StructureFinanciere);
            yield return NonNull(d => d.Tarif.StructureFinanciere.Code);
            yield return NonNull(d => d.Tarif.TypeFinancement);
            yield return NonNull(d => d.Tarif.TypeFinancement.Code);
            yield return NonNull(d => d.Tarif.TypeEngagementReprise);
            yield return NonNull(d => d.Tarif.TypeEngagementReprise.Code);
            yield return NonNull(d => d.Tarif.MontantRepriseTTC);
            yield return NonNull(d => d.Tarif.MontantRepriseHT);
            yield return NonNull(d => d.Tarif.TauxRepriseTTC);
            yield return NonNull(d => d.Tarif.TauxRepriseHT);
            yield return NonNull(d => d.Tarif.EngagementDeReprise.KilometragePrevisionnel);
            yield return NonNull(d => d.Tarif.MontantDepotDeGarantie);
            yield return NonNull(d => d.Tarif.MontantOptionAchatTTC);
            yield return NonNull(d => d.Tarif.MontantOptionAchatHT);
            yield return NonNull(d => d.Tarif.TiersPayeur);
            yield return NonNull(d => d.Tarif.TiersPayeur.Code);
            yield return NonNull(d => d.Vendeur.CodeTiers);
        }

        /// <summary>
        /// Same 24 entries as EnLocationOptionAchatEngagementRepriseConcessionnaire.
        /// </summary>
        protected IEnumerable<IProprieteObligatoire> EnLocationOptionAchatEngagementRepriseSocieteGestion(IDemande demande)
        {
            yield return NonNull(d => d.Tarif.ProduitCommercial);
            yield return NonNull(d => d.Tarif.ProduitCommercial.Code);
            yield return NonNull(d => d.Tarif.ProduitFinancier);
            yield return NonNull(d => d.Tarif.ProduitFinancier.Code);
            yield return NonNull(d => d.Tarif.StructureFinanciere);
            yield return NonNull(d => d.Tarif.StructureFinanciere.Code);
            yield return NonNull(d => d.Tarif.TypeFinancement);
            yield return NonNull(d => d.Tarif.TypeFinancement.Code);
            yield return NonNull(d => d.Tarif.TypeEngagementReprise);
            yield return NonNull(d => d.Tarif.TypeEngagementReprise.Code);
            yield return NonNull(d => d.Tarif.MontantApportTTC);
            yield return NonNull(d => d.Tarif.MontantRepriseTTC);
            yield return NonNull(d => d.Tarif.MontantRepriseHT);
            yield return NonNull(d => d.Tarif.TauxRepriseTTC);
            yield return NonNull(d => d.Tarif.TauxRepriseHT);
            yield return NonNull(d => d.Tarif.EngagementDeReprise.KilometragePrevisionnel);
            yield return NonNull(d => d.Tarif.MontantDepotDeGarantie);
            yield return NonNull(d => d.Tarif.MontantPremierLoyerTTC);
            yield return NonNull(d => d.Tarif.MontantPremierLoyerHT);
            yield return NonNull(d => d.Tarif.MontantOptionAchatTTC);
            yield return NonNull(d => d.Tarif.MontantOptionAchatHT);
            yield return NonNull(d => d.Tarif.TiersPayeur);
            yield return NonNull(d => d.Tarif.TiersPayeur.Code);
            yield return NonNull(d => d.Vendeur.CodeTiers);
        }

        /// <summary>
        /// Same 21 entries as the other TousLoyersIdentiques builders.
        /// </summary>
        protected IEnumerable<IProprieteObligatoire> EnLocationOptionAchatEngagementRepriseSocieteGestionTousLoyersIdentiques(IDemande demande)
        {
            yield return NonNull(d => d.Tarif.ProduitCommercial);
            yield return NonNull(d => d.Tarif.ProduitCommercial.Code);
            yield return NonNull(d => d.Tarif.ProduitFinancier);
            yield return NonNull(d => d.Tarif.ProduitFinancier.Code);
            yield return NonNull(d => d.Tarif.StructureFinanciere);
            yield return NonNull(d => d.Tarif.StructureFinanciere.Code);
            yield return NonNull(d => d.Tarif.TypeFinancement);
            yield return NonNull(d => d.Tarif.TypeFinancement.Code);
            yield return NonNull(d => d.Tarif.TypeEngagementReprise);
            yield return NonNull(d => d.Tarif.TypeEngagementReprise.Code);
            yield return NonNull(d => d.Tarif.MontantRepriseTTC);
            yield return NonNull(d => d.Tarif.MontantRepriseHT);
            yield return NonNull(d => d.Tarif.TauxRepriseTTC);
            yield return NonNull(d => d.Tarif.TauxRepriseHT);
            yield return NonNull(d => d.Tarif.EngagementDeReprise.KilometragePrevisionnel);
            yield return NonNull(d => d.Tarif.MontantDepotDeGarantie);
            yield return NonNull(d => d.Tarif.MontantOptionAchatTTC);
            yield return NonNull(d => d.Tarif.MontantOptionAchatHT);
            yield return NonNull(d => d.Tarif.TiersPayeur);
            yield return NonNull(d => d.Tarif.TiersPayeur.Code);
            yield return NonNull(d => d.Vendeur.CodeTiers);
        }

        /// <summary>
        /// Reached only through the first branch, for a non-agency user whose tariff has
        /// EstOrigineApportObligatoire set, whatever the financing type. It has 26 entries. A
        /// credit classique tariff in this case must therefore also supply the reprise, deposit,
        /// premier loyer and option achat values that its own 14-entry list does not require.
        /// </summary>
        protected IEnumerable<IProprieteObligatoire> EnOrigineApportObligatoire(IDemande demande)
        {
            yield return NonNull(d => d.Tarif.ProduitCommercial);
            yield return NonNull(d => d.Tarif.ProduitCommercial.Code);
            yield return NonNull(d => d.Tarif.ProduitFinancier);
            yield return NonNull(d => d.Tarif.ProduitFinancier.Code);
            yield return NonNull(d => d.Tarif.StructureFinanciere);
            yield return NonNull(d => d.Tarif.StructureFinanciere.Code);
            yield return NonNull(d => d.Tarif.TypeFinancement);
            yield return NonNull(d => d.Tarif.TypeFinancement.Code);
            yield return NonNull(d => d.Tarif.TypeEngagementReprise);
            yield return NonNull(d => d.Tarif.TypeEngagementReprise.Code);
            // MontantApportTTC is kept here and is immediately followed by the two OrigineApport
            // entries.
            yield return NonNull(d => d.Tarif.MontantApportTTC);
            // OrigineApport and its Code are required in this list and in no other.
            yield return NonNull(d => d.Tarif.OrigineApport);
            yield return NonNull(d => d.Tarif.OrigineApport.Code);
            // After the OrigineApport entries, the list matches the 24-entry location lists entry
            // for entry.
            yield return NonNull(d => d.Tarif.MontantRepriseTTC);
            yield return NonNull(d => d.Tarif.MontantRepriseHT);
            yield return NonNull(d => d.Tarif.TauxRepriseTTC);
            yield return NonNull(d => d.Tarif.TauxRepriseHT);
            yield return NonNull(d => d.Tarif.EngagementDeReprise.KilometragePrevisionnel);
            yield return NonNull(d => d.Tarif.MontantDepotDeGarantie);
            yield return NonNull(d => d.Tarif.MontantPremierLoyerTTC);
            yield return NonNull(d => d.Tarif.MontantPremierLoyerHT);
            yield return NonNull(d => d.Tarif.MontantOptionAchatTTC);
            yield return NonNull(d => d.Tarif.MontantOptionAchatHT);
            yield return NonNull(d => d.Tarif.TiersPayeur);
            yield return NonNull(d => d.Tarif.TiersPayeur.Code);
            // As in every list, the seller's CodeTiers is the last entry.
            yield return NonNull(d => d.Vendeur.CodeTiers);
        }
    }
}
