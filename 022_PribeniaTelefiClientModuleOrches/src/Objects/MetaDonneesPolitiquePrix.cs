/*
 * Collects the price-policy context used by the pricing orchestration: the current policy and its
 * candidates, price levels, the rate grid, rate limits, fees bounds and the adjustment contract.
 * It has no behaviour beyond the presence flags and the constructor, which creates three of its
 * collections. All members are settable, so later code can replace any of them.
 */
using System.Collections.Generic;

using Pribenia.Telefi.Bo.PolPrix;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects
{
    public class MetaDonneesPolitiquePrix : IMetaDonneesPolitiquePrix
    {
        /// <summary>
        /// Creates the rate grid and both price-level maps so they can be filled without null
        /// checks. The maps are SortedDictionary instances keyed by string, so they enumerate in
        /// key order under the default string comparer. A caller that assigns a different
        /// IDictionary through the setters loses that ordering. ListPolitiquePrixNiveauPrix and
        /// ListPolitiquePrixPossible are not created and start null.
        /// </summary>
        public MetaDonneesPolitiquePrix()
        {
            TableauNiveauPrixVente = new SortedDictionary<string, ITrancheNiveauPrix>();
            GrilleDeTaux = new List<ITrancheGrilleTaux>();
            NiveauxPrixApplicables = new SortedDictionary<string, bool>();
        }

        /// <summary>
        /// Reference checks only; each flag follows its property and turns false again if null is
        /// assigned.
        /// </summary>
        public bool AContratAjustement
        {
            get { return ContratAjustement != null; }
        }

        public bool ALimiteConditionsApplicable
        {
            get { return LimiteConditionsApplicable != null; }
        }

        public bool APolitiquePrixEnCours
        {
            get { return PolitiquePrixEnCours != null; }
        }

        public ContratAjustementPlus ContratAjustement { get; set; }

        public bool DoitChargerPolitiquePrixPossible { get; set; }

        public int DureeContext { get; set; }

        public FraisDossier FraisDossier { get; set; }

        /// <summary>
        /// Nullable duration bounds: null means no bound, unlike the etalement bounds just below,
        /// which are plain ints and read 0 when unset.
        /// </summary>
        public int? FraisDossierDureeMax { get; set; }

        public int? FraisDossierDureeMin { get; set; }

        public int FraisDossierEtalementMax { get; set; }

        public int FraisDossierEtalementMin { get; set; }

        public List<ITrancheGrilleTaux> GrilleDeTaux { get; set; }

        public LimiteConditions LimiteConditionsApplicable { get; set; }

        public IList<PolitiquePrixNiveauPrix> ListPolitiquePrixNiveauPrix { get; set; }

        public List<IPolitiquePrixPossible> ListPolitiquePrixPossible { get; set; }

        /// <summary>
        /// Nullable, so "no adjustment amount" is distinct from an amount of 0; AContratAjustement
        /// does not look at these values.
        /// </summary>
        public double? MontantContratAjustementHT { get; set; }

        public double? MontantContratAjustementTTC { get; set; }

        public INiveauPrix NiveauPrixParDefaut { get; set; }

        public IDictionary<string, bool> NiveauxPrixApplicables { get; set; }

        public IPeriodicite Periodicite { get; set; }

        public string PolitiquePrixCode { get; set; }

        public PolitiquePrix PolitiquePrixEnCours { get; set; }

        public string PolitiquePrixLibelle { get; set; }

        public IPolitiquePrixContainer PolitiquesPrix { get; set; }

        public IProduitFinancementAutorisationManager ProduitFinancementAutorisationManager { get; set; }

        public IDictionary<string, ITrancheNiveauPrix> TableauNiveauPrixVente { get; set; }

        /// <summary>
        /// Plain doubles read 0 when unset; nothing here orders TauxMini, TauxReference and
        /// TauxUsure relative to each other.
        /// </summary>
        public double TauxMini { get; set; }

        public double TauxReference { get; set; }

        public double TauxUsure { get; set; }

        public ITypeTaux TypeTauxCourant { get; set; }

        public ITypeTaux TypeTauxPolitiquePrixEnCours { get; set; }
    }
}
