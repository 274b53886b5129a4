/*
 * Holds the financing and financed-asset data of one file as a bindable model: duration and
 * amounts, buy-back and purchase-option terms, equipment and option totals, malus amounts, vehicle
 * identifiers and vehicle characteristics. Each property stores its value through GetValue and
 * SetValue from ModelAbstractBase, keyed by a static definition built from a lambda that selects
 * the property. Several values are paired with a boolean that says whether they are shown or
 * apply, such as DoitAfficherReprise with MontantReprise and TauxReprise, or PossedeMalus with
 * MontantMalus. The model keeps these pairs as independent values and derives nothing, so the code
 * that fills it sets each flag and its values together.
 */
using System;
using Caliburn.ModelFramework;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.Models.PorteFeuille
{
    /// <summary>
    /// Modèle du financement et du bien financé d'un dossier.
    /// </summary>
    public class FinancementModel : ModelAbstractBase
    {
        #region Définitions des propriétés

        /// <summary>
        /// Static definitions are created once for the class and shared by all instances; only the
        /// values behind them belong to each instance. Each lambda must select the property whose
        /// getter and setter use that definition.
        /// </summary>
        private static readonly IPropertyDefinition<int> DureeProperty = Property<FinancementModel, int>(x => x.Duree);

        /// <summary>
        /// Amounts are non-nullable double, so an amount can't be marked absent here, unlike
        /// MontantTotalEquipement and MontantTotalOption below.
        /// </summary>
        private static readonly IPropertyDefinition<double> MontantAFinancerTTCProperty = Property<FinancementModel, double>(x => x.MontantAFinancerTTC);

        /// <summary>
        /// MontantFraisNonTaxes is kept apart from MontantAFinancerTTC, and this model does not
        /// decide whether the fees are part of that total.
        /// </summary>
        private static readonly IPropertyDefinition<double> MontantFraisNonTaxesProperty = Property<FinancementModel, double>(x => x.MontantFraisNonTaxes);

        private static readonly IPropertyDefinition<double> PrixAchatProperty = Property<FinancementModel, double>(x => x.PrixAchat);

        private static readonly IPropertyDefinition<double> MontantRepriseProperty = Property<FinancementModel, double>(x => x.MontantReprise);

        /// <summary>
        /// TauxReprise is stored apart from MontantReprise and PrixAchat and is not recomputed from
        /// them. For a PrixAchat of 20000 and a rate of 40, the caller has to set the matching
        /// MontantReprise of 8000 itself.
        /// </summary>
        private static readonly IPropertyDefinition<double> TauxRepriseProperty = Property<FinancementModel, double>(x => x.TauxReprise);

        /// <summary>
        /// The display flags only hold a boolean. Setting one to false leaves the matching amount,
        /// rate or mileage in place.
        /// </summary>
        private static readonly IPropertyDefinition<bool> DoitAfficherRepriseProperty = Property<FinancementModel, bool>(x => x.DoitAfficherReprise);

        private static readonly IPropertyDefinition<bool> DoitAfficherKilometrageRepriseProperty = Property<FinancementModel, bool>(x => x.DoitAfficherKilometrageReprise);

        /// <summary>
        /// KilometrageReprise is int?, so the type can carry null for a buy-back with no mileage.
        /// DoitAfficherKilometrageReprise is a separate flag.
        /// </summary>
        private static readonly IPropertyDefinition<int?> KilometrageRepriseProperty = Property<FinancementModel, int?>(x => x.KilometrageReprise);

        /// <summary>
        /// DoirAfficherOptionAchat is the flag paired with MontantOptionAchat and TauxOptionAchat.
        /// As with the buy-back, the rate is not derived from the amount and PrixAchat.
        /// </summary>
        private static readonly IPropertyDefinition<bool> DoirAfficherOptionAchatProperty = Property<FinancementModel, bool>(x => x.DoirAfficherOptionAchat);

        private static readonly IPropertyDefinition<double> MontantOptionAchatProperty = Property<FinancementModel, double>(x => x.MontantOptionAchat);

        private static readonly IPropertyDefinition<double> TauxOptionAchatProperty = Property<FinancementModel, double>(x => x.TauxOptionAchat);

        /// <summary>
        /// The equipment and option totals are double?, so null can mark an absent total. A plain
        /// double of 0 could not tell that apart from a zero total.
        /// </summary>
        private static readonly IPropertyDefinition<double?> MontantTotalEquipementProperty = Property<FinancementModel, double?>(x => x.MontantTotalEquipement);

        private static readonly IPropertyDefinition<double?> MontantTotalOptionProperty = Property<FinancementModel, double?>(x => x.MontantTotalOption);

        /// <summary>
        /// Malus and super malus are two independent flag and amount pairs. Nothing here makes one
        /// exclude the other or clears an amount when its flag is false.
        /// </summary>
        private static readonly IPropertyDefinition<bool> PossedeMalusProperty = Property<FinancementModel, bool>(x => x.PossedeMalus);

        private static readonly IPropertyDefinition<double> MontantMalusProperty = Property<FinancementModel, double>(x => x.MontantMalus);

        private static readonly IPropertyDefinition<bool> PossedeSuperMalusProperty = Property<FinancementModel, bool>(x => x.PossedeSuperMalus);

        private static readonly IPropertyDefinition<double> MontantSuperMalusProperty = Property<FinancementModel, double>(x => x.MontantSuperMalus);

        /// <summary>
        /// ReferenceVehicule is free text, held apart from IdArgus and IdCYSATIX further down. The
        /// model does not check that they refer to the same vehicle.
        /// </summary>
        private static readonly IPropertyDefinition<string> ReferenceVehiculeProperty = Property<FinancementModel, string>(x => x.ReferenceVehicule);

        /// <summary>
        /// PrixCatalogueTTC is a double, while PrixCatalogue further down is a string. They are two
        /// separate stored values, and setting one does not update the other.
        /// </summary>
        private static readonly IPropertyDefinition<bool> PeutAfficherPrixCatalogueTTCProperty = Property<FinancementModel, bool>(x => x.PeutAfficherPrixCatalogueTTC);

        private static readonly IPropertyDefinition<double> PrixCatalogueTTCProperty = Property<FinancementModel, double>(x => x.PrixCatalogueTTC);

        /// <summary>
        /// BienFinance is a single text label, kept apart from NatureBien, TypeEnergie and the
        /// other vehicle fields.
        /// </summary>
        private static readonly IPropertyDefinition<string> BienFinanceProperty = Property<FinancementModel, string>(x => x.BienFinance);

        /// <summary>
        /// IdArgus is text and IdCYSATIX is an int, and each has its own display flag. IdCYSATIX is
        /// a non-nullable int with no value that marks it absent, so its flag is the only sign of
        /// whether it applies.
        /// </summary>
        private static readonly IPropertyDefinition<bool> PeutAfficherIdArgusProperty = Property<FinancementModel, bool>(x => x.PeutAfficherIdArgus);

        private static readonly IPropertyDefinition<string> IdArgusProperty = Property<FinancementModel, string>(x => x.IdArgus);

        private static readonly IPropertyDefinition<bool> PeutAfficherIdCYSATIXProperty = Property<FinancementModel, bool>(x => x.PeutAfficherIdCYSATIX);

        private static readonly IPropertyDefinition<int> IdCYSATIXProperty = Property<FinancementModel, int>(x => x.IdCYSATIX);

        /// <summary>
        /// NatureBien is free text, and nothing in this model limits it to a fixed list of values.
        /// </summary>
        private static readonly IPropertyDefinition<string> NatureBienProperty = Property<FinancementModel, string>(x => x.NatureBien);

        /// <summary>
        /// EstOccasion and EtatVehicule both describe whether the asset is used, one as a boolean
        /// and one as text. The model does not keep them in step.
        /// </summary>
        private static readonly IPropertyDefinition<bool> EstOccasionProperty = Property<FinancementModel, bool>(x => x.EstOccasion);

        private static readonly IPropertyDefinition<string> EtatVehiculeProperty = Property<FinancementModel, string>(x => x.EtatVehicule);

        /// <summary>
        /// KilometrageCompteur and DateMiseEnCirculation are nullable, so a vehicle without a known
        /// mileage or first registration date can be held as null.
        /// </summary>
        private static readonly IPropertyDefinition<int?> KilometrageCompteurProperty = Property<FinancementModel, int?>(x => x.KilometrageCompteur);

        private static readonly IPropertyDefinition<DateTime?> DateMiseEnCirculationProperty = Property<FinancementModel, DateTime?>(x => x.DateMiseEnCirculation);

        /// <summary>
        /// PuissanceFiscale and TauxCO2 are strings, so they keep whatever text was supplied,
        /// including units or an empty value, with no numeric check here.
        /// </summary>
        private static readonly IPropertyDefinition<string> PuissanceFiscaleProperty = Property<FinancementModel, string>(x => x.PuissanceFiscale);

        private static readonly IPropertyDefinition<string> TauxCO2Property = Property<FinancementModel, string>(x => x.TauxCO2);

        private static readonly IPropertyDefinition<string> PrixCatalogueProperty = Property<FinancementModel, string>(x => x.PrixCatalogue);

        private static readonly IPropertyDefinition<string> TypeEnergieProperty = Property<FinancementModel, string>(x => x.TypeEnergie);

        /// <summary>
        /// Immatriculation and NumeroSerie are plain strings with no format check in the model.
        /// </summary>
        private static readonly IPropertyDefinition<string> ImmatriculationProperty = Property<FinancementModel, string>(x => x.Immatriculation);

        /// <summary>
        /// Adding a property needs both a definition in this region and an accessor pair below that
        /// uses it.
        /// </summary>
        private static readonly IPropertyDefinition<string> NumeroSerieProperty = Property<FinancementModel, string>(x => x.NumeroSerie);

        #endregion

        #region Propriétés

        /// <summary>
        /// Durée totale du financement
        /// </summary>
        public int Duree
        {
            // Every accessor below pairs one property with its own definition. Copying an accessor
            // without changing the definition would make two properties read and write the same
            // value.
            get { return this.GetValue(DureeProperty); }
            set { this.SetValue(DureeProperty, value); }
        }

        /// <summary>
        /// Montant à financer TTC
        /// </summary>
        public double MontantAFinancerTTC
        {
            // MontantAFinancerTTC is stored as given and is not computed from PrixAchat,
            // MontantFraisNonTaxes or the totals.
            get { return this.GetValue(MontantAFinancerTTCProperty); }
            set { this.SetValue(MontantAFinancerTTCProperty, value); }
        }

        /// <summary>
        /// Montant des frais non taxés
        /// </summary>
        public double MontantFraisNonTaxes
        {
            get { return this.GetValue(MontantFraisNonTaxesProperty); }
            set { this.SetValue(MontantFraisNonTaxesProperty, value); }
        }

        /// <summary>
        /// Prix d'achat TTC du bien
        /// </summary>
        public double PrixAchat
        {
            get { return this.GetValue(PrixAchatProperty); }
            set { this.SetValue(PrixAchatProperty, value); }
        }

        /// <summary>
        /// Montant de l'engagement de reprise
        /// </summary>
        public double MontantReprise
        {
            get { return this.GetValue(MontantRepriseProperty); }
            set { this.SetValue(MontantRepriseProperty, value); }
        }

        /// <summary>
        /// Taux de reprise en pourcentage du prix d'achat
        /// </summary>
        public double TauxReprise
        {
            get { return this.GetValue(TauxRepriseProperty); }
            set { this.SetValue(TauxRepriseProperty, value); }
        }

        /// <summary>
        /// Indique si la reprise est affichée
        /// </summary>
        public bool DoitAfficherReprise
        {
            get { return this.GetValue(DoitAfficherRepriseProperty); }
            set { this.SetValue(DoitAfficherRepriseProperty, value); }
        }

        /// <summary>
        /// Indique si le kilométrage de reprise est affiché
        /// </summary>
        public bool DoitAfficherKilometrageReprise
        {
            get { return this.GetValue(DoitAfficherKilometrageRepriseProperty); }
            set { this.SetValue(DoitAfficherKilometrageRepriseProperty, value); }
        }

        /// <summary>
        /// Kilométrage de reprise
        /// </summary>
        public int? KilometrageReprise
        {
            // A null mileage is passed to SetValue as is, and nothing in this setter replaces it
            // with 0.
            get { return this.GetValue(KilometrageRepriseProperty); }
            set { this.SetValue(KilometrageRepriseProperty, value); }
        }

        /// <summary>
        /// Indique si l'option d'achat est affichée
        /// </summary>
        public bool DoirAfficherOptionAchat
        {
            get { return this.GetValue(DoirAfficherOptionAchatProperty); }
            set { this.SetValue(DoirAfficherOptionAchatProperty, value); }
        }

        /// <summary>
        /// Montant de l'option d'achat
        /// </summary>
        public double MontantOptionAchat
        {
            get { return this.GetValue(MontantOptionAchatProperty); }
            set { this.SetValue(MontantOptionAchatProperty, value); }
        }

        /// <summary>
        /// Taux de l'option d'achat en pourcentage du prix d'achat
        /// </summary>
        public double TauxOptionAchat
        {
            get { return this.GetValue(TauxOptionAchatProperty); }
            set { this.SetValue(TauxOptionAchatProperty, value); }
        }

        /// <summary>
        /// Montant total des équipements
        /// </summary>
        public double? MontantTotalEquipement
        {
            get { return this.GetValue(MontantTotalEquipementProperty); }
            set { this.SetValue(MontantTotalEquipementProperty, value); }
        }

        /// <summary>
        /// Montant total des options
        /// </summary>
        public double? MontantTotalOption
        {
            get { return this.GetValue(MontantTotalOptionProperty); }
            set { this.SetValue(MontantTotalOptionProperty, value); }
        }

        /// <summary>
        /// Indique si le bien a un malus
        /// </summary>
        public bool PossedeMalus
        {
            get { return this.GetValue(PossedeMalusProperty); }
            set { this.SetValue(PossedeMalusProperty, value); }
        }

        /// <summary>
        /// Montant du malus
        /// </summary>
        public double MontantMalus
        {
            get { return this.GetValue(MontantMalusProperty); }
            set { this.SetValue(MontantMalusProperty, value); }
        }

        /// <summary>
        /// Indique si le bien a un super malus
        /// </summary>
        public bool PossedeSuperMalus
        {
            get { return this.GetValue(PossedeSuperMalusProperty); }
            set { this.SetValue(PossedeSuperMalusProperty, value); }
        }

        /// <summary>
        /// Montant du super malus
        /// </summary>
        public double MontantSuperMalus
        {
            get { return this.GetValue(MontantSuperMalusProperty); }
            set { this.SetValue(MontantSuperMalusProperty, value); }
        }

        /// <summary>
        /// Référence externe du véhicule
        /// </summary>
        public string ReferenceVehicule
        {
            get { return this.GetValue(ReferenceVehiculeProperty); }
            set { this.SetValue(ReferenceVehiculeProperty, value); }
        }

        /// <summary>
        /// Indique si le prix catalogue TTC est affiché
        /// </summary>
        public bool PeutAfficherPrixCatalogueTTC
        {
            get { return this.GetValue(PeutAfficherPrixCatalogueTTCProperty); }
            set { this.SetValue(PeutAfficherPrixCatalogueTTCProperty, value); }
        }

        /// <summary>
        /// Prix catalogue TTC
        /// </summary>
        public double PrixCatalogueTTC
        {
            get { return this.GetValue(PrixCatalogueTTCProperty); }
            set { this.SetValue(PrixCatalogueTTCProperty, value); }
        }

        /// <summary>
        /// Libellé du bien financé (marque et modèle)
        /// </summary>
        public string BienFinance
        {
            get { return this.GetValue(BienFinanceProperty); }
            set { this.SetValue(BienFinanceProperty, value); }
        }

        /// <summary>
        /// Indique si l'identifiant Argus est affiché
        /// </summary>
        public bool PeutAfficherIdArgus
        {
            get { return this.GetValue(PeutAfficherIdArgusProperty); }
            set { this.SetValue(PeutAfficherIdArgusProperty, value); }
        }

        /// <summary>
        /// Identifiant Argus
        /// </summary>
        public string IdArgus
        {
            get { return this.GetValue(IdArgusProperty); }
            set { this.SetValue(IdArgusProperty, value); }
        }

        /// <summary>
        /// Indique si l'identifiant CYSATIX est affiché
        /// </summary>
        public bool PeutAfficherIdCYSATIX
        {
            get { return this.GetValue(PeutAfficherIdCYSATIXProperty); }
            set { this.SetValue(PeutAfficherIdCYSATIXProperty, value); }
        }

        /// <summary>
        /// Identifiant CYSATIX
        /// </summary>
        public int IdCYSATIX
        {
            get { return this.GetValue(IdCYSATIXProperty); }
            set { this.SetValue(IdCYSATIXProperty, value); }
        }

        /// <summary>
        /// Nature du bien
        /// </summary>
        public string NatureBien
        {
            get { return this.GetValue(NatureBienProperty); }
            set { this.SetValue(NatureBienProperty, value); }
        }

        /// <summary>
        /// Indique si le bien est d'occasion
        /// </summary>
        public bool EstOccasion
        {
            // EstOccasion is not derived from KilometrageCompteur or DateMiseEnCirculation. A used
            // vehicle with a null mileage is a state the model accepts.
            get { return this.GetValue(EstOccasionProperty); }
            set { this.SetValue(EstOccasionProperty, value); }
        }

        /// <summary>
        /// Etat du véhicule (neuf ou occasion)
        /// </summary>
        public string EtatVehicule
        {
            get { return this.GetValue(EtatVehiculeProperty); }
            set { this.SetValue(EtatVehiculeProperty, value); }
        }

        /// <summary>
        /// Kilométrage au compteur
        /// </summary>
        public int? KilometrageCompteur
        {
            get { return this.GetValue(KilometrageCompteurProperty); }
            set { this.SetValue(KilometrageCompteurProperty, value); }
        }

        /// <summary>
        /// Date de mise en circulation
        /// </summary>
        public DateTime? DateMiseEnCirculation
        {
            get { return this.GetValue(DateMiseEnCirculationProperty); }
            set { this.SetValue(DateMiseEnCirculationProperty, value); }
        }

        /// <summary>
        /// Puissance fiscale
        /// </summary>
        public string PuissanceFiscale
        {
            get { return this.GetValue(PuissanceFiscaleProperty); }
            set { this.SetValue(PuissanceFiscaleProperty, value); }
        }

        /// <summary>
        /// Taux de CO2
        /// </summary>
        public string TauxCO2
        {
            get { return this.GetValue(TauxCO2Property); }
            set { this.SetValue(TauxCO2Property, value); }
        }

        /// <summary>
        /// Prix catalogue du modèle
        /// </summary>
        public string PrixCatalogue
        {
            // PrixCatalogue stays text, so the reader has to convert it before using it with the
            // double amounts above.
            get { return this.GetValue(PrixCatalogueProperty); }
            set { this.SetValue(PrixCatalogueProperty, value); }
        }

        /// <summary>
        /// Type d'énergie
        /// </summary>
        public string TypeEnergie
        {
            get { return this.GetValue(TypeEnergieProperty); }
            set { this.SetValue(TypeEnergieProperty, value); }
        }

        /// <summary>
        /// Numéro d'immatriculation
        /// </summary>
        public string Immatriculation
        {
            get { return this.GetValue(ImmatriculationProperty); }
            set { this.SetValue(ImmatriculationProperty, value); }
        }

        /// <summary>
        /// Numéro de série
        /// </summary>
        public string NumeroSerie
        {
            get { return this.GetValue(NumeroSerieProperty); }
            // As with the other accessors, this setter passes whatever it is given, null or empty
            // text included, to SetValue as is.
            set { this.SetValue(NumeroSerieProperty, value); }
        }

        #endregion
    }
}
