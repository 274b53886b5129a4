/*
 * Holds the financing figures and the financed item's details as a bindable model. Each value
 * lives behind a static property definition that the getter and setter pass to GetValue and
 * SetValue of ModelAbstractBase, so the values are stored by the base class rather than in fields
 * of this class. Each definition is built once per type from a lambda naming the property, and its
 * generic arguments must match that property's type. No property here computes or checks anything,
 * so any link between a flag such as DoirAfficherOptionAchat and the amounts beside it is kept by
 * callers.
 */
using System;
using Caliburn.ModelFramework;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Module.Decision.UI.Models.Decision
{
    /// <summary>
    /// Amounts are plain double, so 0.1 + 0.2 reads back as 0.30000000000000004; totals and
    /// equality tests on these values need rounding or a tolerance rather than ==.
    /// </summary>
    public class FinancementModel : ModelAbstractBase
    {
        /// <summary>
        /// Static and readonly, so one definition is shared by every instance. The lambda x =&gt;
        /// x.PrixAchat refers to the property itself, so a rename that misses the lambda fails to
        /// compile instead of silently pointing at a missing name.
        /// </summary>
        private static readonly IPropertyDefinition<double> PrixAchatProperty = Property<FinancementModel, double>(x => x.PrixAchat);

        public double PrixAchat
        {
            get { return GetValue(PrixAchatProperty); }
            set { SetValue(PrixAchatProperty, value); }
        }

        /// <summary>
        /// Duree is an int, so it holds whole units only and cannot store a fractional length.
        /// </summary>
        private static readonly IPropertyDefinition<int> DureeProperty = Property<FinancementModel, int>(x => x.Duree);

        public int Duree
        {
            get { return GetValue(DureeProperty); }
            set { SetValue(DureeProperty, value); }
        }

        private static readonly IPropertyDefinition<bool> DoirAfficherOptionAchatProperty = Property<FinancementModel, bool>(x => x.DoirAfficherOptionAchat);

        public bool DoirAfficherOptionAchat
        {
            get { return GetValue(DoirAfficherOptionAchatProperty); }
            set { SetValue(DoirAfficherOptionAchatProperty, value); }
        }

        private static readonly IPropertyDefinition<double> MontantAFinancerTTCProperty = Property<FinancementModel, double>(x => x.MontantAFinancerTTC);

        public double MontantAFinancerTTC
        {
            get { return GetValue(MontantAFinancerTTCProperty); }
            set { SetValue(MontantAFinancerTTCProperty, value); }
        }

        /// <summary>
        /// Unlike the other amounts, MontantFraisNonTaxes is double?, so null can mark an absent
        /// value apart from 0. Readers must check HasValue before using .Value.
        /// </summary>
        private static readonly IPropertyDefinition<double?> MontantFraisNonTaxesProperty = Property<FinancementModel, double?>(x => x.MontantFraisNonTaxes);

        public double? MontantFraisNonTaxes
        {
            get { return GetValue(MontantFraisNonTaxesProperty); }
            set { SetValue(MontantFraisNonTaxesProperty, value); }
        }

        private static readonly IPropertyDefinition<string> BienFinanceProperty = Property<FinancementModel, string>(x => x.BienFinance);

        public string BienFinance
        {
            get { return GetValue(BienFinanceProperty); }
            set { SetValue(BienFinanceProperty, value); }
        }

        /// <summary>
        /// MontantResprise and TauxReprise are stored separately. Nothing here derives one from the
        /// other or from PrixAchat, so a caller that changes one must update the other itself.
        /// </summary>
        private static readonly IPropertyDefinition<double> MontantRespriseProperty = Property<FinancementModel, double>(x => x.MontantResprise);

        public double MontantResprise
        {
            get { return GetValue(MontantRespriseProperty); }
            set { SetValue(MontantRespriseProperty, value); }
        }

        private static readonly IPropertyDefinition<double> TauxRepriseProperty = Property<FinancementModel, double>(x => x.TauxReprise);

        public double TauxReprise
        {
            get { return GetValue(TauxRepriseProperty); }
            set { SetValue(TauxRepriseProperty, value); }
        }

        /// <summary>
        /// PossedeUneReprise is stored independently of MontantResprise and KilometrageReprise;
        /// setting it to false leaves those values as they were.
        /// </summary>
        private static readonly IPropertyDefinition<bool> PossedeUneRepriseProperty = Property<FinancementModel, bool>(x => x.PossedeUneReprise);

        public bool PossedeUneReprise
        {
            get { return GetValue(PossedeUneRepriseProperty); }
            set { SetValue(PossedeUneRepriseProperty, value); }
        }

        private static readonly IPropertyDefinition<bool> EstOccasionProperty = Property<FinancementModel, bool>(x => x.EstOccasion);

        public bool EstOccasion
        {
            get { return GetValue(EstOccasionProperty); }
            set { SetValue(EstOccasionProperty, value); }
        }

        private static readonly IPropertyDefinition<string> NatureBienProperty = Property<FinancementModel, string>(x => x.NatureBien);

        public string NatureBien
        {
            get { return GetValue(NatureBienProperty); }
            set { SetValue(NatureBienProperty, value); }
        }

        /// <summary>
        /// DateTime? lets the date stay unset. A set value keeps whatever DateTime.Kind its source
        /// gave it, because no conversion happens in this class.
        /// </summary>
        private static readonly IPropertyDefinition<DateTime?> DateMiseEnCirculationProperty = Property<FinancementModel, DateTime?>(x => x.DateMiseEnCirculation);

        public DateTime? DateMiseEnCirculation
        {
            get { return GetValue(DateMiseEnCirculationProperty); }
            set { SetValue(DateMiseEnCirculationProperty, value); }
        }

        private static readonly IPropertyDefinition<string> EtatVehiculeProperty = Property<FinancementModel, string>(x => x.EtatVehicule);

        public string EtatVehicule
        {
            get { return GetValue(EtatVehiculeProperty); }
            set { SetValue(EtatVehiculeProperty, value); }
        }

        /// <summary>
        /// Both mileage values are int?, so null and 0 are separate states that consumers must tell
        /// apart.
        /// </summary>
        private static readonly IPropertyDefinition<int?> KilometrageCompteurProperty = Property<FinancementModel, int?>(x => x.KilometrageCompteur);

        public int? KilometrageCompteur
        {
            get { return GetValue(KilometrageCompteurProperty); }
            set { SetValue(KilometrageCompteurProperty, value); }
        }

        private static readonly IPropertyDefinition<int?> KilometrageRepriseProperty = Property<FinancementModel, int?>(x => x.KilometrageReprise);

        public int? KilometrageReprise
        {
            get { return GetValue(KilometrageRepriseProperty); }
            set { SetValue(KilometrageRepriseProperty, value); }
        }

        /// <summary>
        /// As with the trade-in pair, MontantOptionAchat and TauxOptionAchat are stored side by
        /// side, with no computation linking them to each other or to DoirAfficherOptionAchat.
        /// </summary>
        private static readonly IPropertyDefinition<double> MontantOptionAchatProperty = Property<FinancementModel, double>(x => x.MontantOptionAchat);

        public double MontantOptionAchat
        {
            get { return GetValue(MontantOptionAchatProperty); }
            set { SetValue(MontantOptionAchatProperty, value); }
        }

        private static readonly IPropertyDefinition<double> TauxOptionAchatProperty = Property<FinancementModel, double>(x => x.TauxOptionAchat);

        public double TauxOptionAchat
        {
            get { return GetValue(TauxOptionAchatProperty); }
            set { SetValue(TauxOptionAchatProperty, value); }
        }

        private static readonly IPropertyDefinition<double> PrixCatalogueTTCProperty = Property<FinancementModel, double>(x => x.PrixCatalogueTTC);

        public double PrixCatalogueTTC
        {
            get { return GetValue(PrixCatalogueTTCProperty); }
            set { SetValue(PrixCatalogueTTCProperty, value); }
        }

        /// <summary>
        /// PeutAfficherPrixCatalogueTTC is a flag separate from PrixCatalogueTTC; clearing it does
        /// not clear the price.
        /// </summary>
        private static readonly IPropertyDefinition<bool> PeutAfficherPrixCatalogueTTCProperty = Property<FinancementModel, bool>(x => x.PeutAfficherPrixCatalogueTTC);

        public bool PeutAfficherPrixCatalogueTTC
        {
            get { return GetValue(PeutAfficherPrixCatalogueTTCProperty); }
            set { SetValue(PeutAfficherPrixCatalogueTTCProperty, value); }
        }

        private static readonly IPropertyDefinition<string> ReferenceVehiculeProperty = Property<FinancementModel, string>(x => x.ReferenceVehicule);

        public string ReferenceVehicule
        {
            get { return GetValue(ReferenceVehiculeProperty); }
            set { SetValue(ReferenceVehiculeProperty, value); }
        }
    }
}
