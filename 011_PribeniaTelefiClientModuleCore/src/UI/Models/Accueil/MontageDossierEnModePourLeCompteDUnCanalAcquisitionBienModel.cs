/*
 * Holds the bindable values that describe one vehicle: identification strings such as brand,
 * model, registration and Argus key, optional figures (CO2, mileage, fiscal power, price including
 * tax), a first-registration date, a Concession with its code and label, the raw search result, a
 * typed reference and a selection flag. Every property reads and writes through a static property
 * definition passed to GetValue or SetValue, so the class has no fields of its own and runs no
 * logic. Numbers and the date use nullable types, which keeps "not entered" distinct from zero.
 * Nothing links the search result, the typed reference and the descriptive strings, so whatever
 * copies a search result into the model must set each property it needs.
 */
using System;
using Pribenia.Telefi.Bo.Biens;
using Pribenia.Telefi.Bo.ReseauCommercial;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Caliburn.PresentationFramework;
using Pribenia.Telefi.Client.Infrastructure.Collections;

namespace Pribenia.Telefi.Client.Module.Core.UI.Models.Accueil
{
    /// <summary>
    /// Shaped like the agent model: a ModelAbstractBase subclass with no constructor, whose members
    /// are only definition fields and their pass-through wrappers. A fresh instance therefore
    /// reports whatever GetValue gives for properties that were never set.
    /// </summary>
    public class MontageDossierEnModePourLeCompteDUnCanalAcquisitionBienModel:ModelAbstractBase
    {
        #region Fields

        /// <summary>
        /// The type argument fixes what GetValue and SetValue handle for this property. It must
        /// stay equal to the property type, here BienVehiculeMotoriseReference, or the wrapper no
        /// longer compiles. Like every definition here, it is static, built once at type
        /// initialization and shared by all instances.
        /// </summary>
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<BienVehiculeMotoriseReference>
            BienReferenceProperty = Caliburn.ModelFramework.ModelBase.Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionBienModel, BienVehiculeMotoriseReference>(x => x.BienReference);
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<string>
            CleArgusProperty = Caliburn.ModelFramework.ModelBase.Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionBienModel, string>(x => x.CleArgus);
        /// <summary>
        /// Co2 is a nullable double, so null means no figure while 0.0 is a real value. A caller
        /// testing HasValue can tell an unknown emission from a zero one.
        /// </summary>
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<double?>
            Co2Property = Caliburn.ModelFramework.ModelBase.Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionBienModel, double?>(x => x.Co2);
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<string>
            ConcessionCodeProperty = Caliburn.ModelFramework.ModelBase.Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionBienModel, string>(x => x.ConcessionCode);
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<string>
            ConcessionLibelleProperty = Caliburn.ModelFramework.ModelBase.Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionBienModel, string>(x => x.ConcessionLibelle);
        /// <summary>
        /// Concession, ConcessionCode and ConcessionLibelle are separate values; setting the
        /// Concession object here fills neither string.
        /// </summary>
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<Concession>
            ConcessionProperty = Caliburn.ModelFramework.ModelBase.Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionBienModel, Concession>(x => x.Concession);
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<string>
            CouleurProperty = Caliburn.ModelFramework.ModelBase.Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionBienModel, string>(x => x.Couleur);
        /// <summary>
        /// Nullable date, where null means no first-registration date. A DateTime stored here keeps
        /// its time of day and Kind as given, since the wrapper converts nothing.
        /// </summary>
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<DateTime?>
            DatePremiereMiseEnCirculationProperty = Caliburn.ModelFramework.ModelBase.Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionBienModel, DateTime?>(x => x.DatePremiereMiseEnCirculation);
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<string>
            EnergieProperty = Caliburn.ModelFramework.ModelBase.Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionBienModel, string>(x => x.Energie);
        /// <summary>
        /// Non-nullable flag, so EstSelectionne always reads as true or false.
        /// </summary>
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<bool>
            EstSelectionneProperty = Caliburn.ModelFramework.ModelBase.Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionBienModel, bool>(x => x.EstSelectionne);
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<string>
            EtatProperty = Caliburn.ModelFramework.ModelBase.Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionBienModel, string>(x => x.Etat);
        /// <summary>
        /// Mileage as int?, so 0 and null are different states. The int range caps it at
        /// 2,147,483,647, and no range check on the value is made here.
        /// </summary>
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<int?>
            KilometrageProperty = Caliburn.ModelFramework.ModelBase.Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionBienModel, int?>(x => x.Kilometrage);
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<string>
            LibelleProperty = Caliburn.ModelFramework.ModelBase.Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionBienModel, string>(x => x.Libelle);
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<string>
            MarqueProperty = Caliburn.ModelFramework.ModelBase.Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionBienModel, string>(x => x.Marque);
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<string>
            ModeleProperty = Caliburn.ModelFramework.ModelBase.Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionBienModel, string>(x => x.Modele);
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<string>
            NumeroImmatriculationProperty = Caliburn.ModelFramework.ModelBase.Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionBienModel, string>(x => x.NumeroImmatriculation);
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<string>
            PartenaireProperty = Caliburn.ModelFramework.ModelBase.Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionBienModel, string>(x => x.Partenaire);
        /// <summary>
        /// Price including tax as double?. Null means no price, and any value is kept as given,
        /// with no rounding to cents.
        /// </summary>
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<double?>
            PrixTTCProperty = Caliburn.ModelFramework.ModelBase.Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionBienModel, double?>(x => x.PrixTTC);
        /// <summary>
        /// Fiscal power as int?, null when not given; like Kilometrage, it has no range check here.
        /// </summary>
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<int?>
            PuissanceFiscaleProperty = Caliburn.ModelFramework.ModelBase.Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionBienModel, int?>(x => x.PuissanceFiscale);
        /// <summary>
        /// Keeps the search result object as given. Its contents are not copied into Marque, Modele
        /// or the other strings, so changing the result leaves them unchanged.
        /// </summary>
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<IRechercheBienResultat>
            RechercheBienResultatProperty = Caliburn.ModelFramework.ModelBase.Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionBienModel, IRechercheBienResultat>(x => x.RechercheBienResultat);
        /// <summary>
        /// Plain string reference, stored apart from the typed BienReference; neither is derived
        /// from the other.
        /// </summary>
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<string>
            ReferenceProperty = Caliburn.ModelFramework.ModelBase.Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionBienModel, string>(x => x.Reference);

        #endregion

        #region Properties

        /// <summary>
        /// Typed vehicle reference; assigning it updates neither Reference, Libelle nor any
        /// descriptive string.
        /// </summary>
        public BienVehiculeMotoriseReference BienReference
        {
            get => this.GetValue(BienReferenceProperty);
            set => this.SetValue(BienReferenceProperty, value);
        }

        /// <summary>
        /// Obtient ou définit la clé Argus.
        /// </summary>
        public string CleArgus
        {
            get => this.GetValue(CleArgusProperty);

            set => this.SetValue(CleArgusProperty, value);
        }

        /// <summary>
        /// Obtient ou définit le co2 du véhicule.
        /// </summary>
        public double? Co2
        {
            // Yields null when no CO2 figure is held. Callers needing a number should check
            // HasValue, because reading Value on a null double? throws InvalidOperationException.
            get => this.GetValue(Co2Property);

            set => this.SetValue(Co2Property, value);
        }

        /// <summary>
        /// Obtient ou définit la concession.
        /// </summary>
        public Concession Concession
        {
            get => this.GetValue(ConcessionProperty);

            set => this.SetValue(ConcessionProperty, value);
        }

        /// <summary>
        /// Obtient ou définit le code de la concession.
        /// </summary>
        public string ConcessionCode
        {
            get => this.GetValue(ConcessionCodeProperty);

            set => this.SetValue(ConcessionCodeProperty, value);
        }

        /// <summary>
        /// Obtient ou définit le libellé de la concession.
        /// </summary>
        public string ConcessionLibelle
        {
            get => this.GetValue(ConcessionLibelleProperty);

            set => this.SetValue(ConcessionLibelleProperty, value);
        }

        /// <summary>
        /// Obtient ou définit la couleur du véhicule.
        /// </summary>
        public string Couleur
        {
            get => this.GetValue(CouleurProperty);

            set => this.SetValue(CouleurProperty, value);
        }

        /// <summary>
        /// Obtient ou définit la date de première mise en circulation.
        /// </summary>
        public DateTime? DatePremiereMiseEnCirculation
        {
            get => this.GetValue(DatePremiereMiseEnCirculationProperty);

            set => this.SetValue(DatePremiereMiseEnCirculationProperty, value);
        }

        /// <summary>
        /// Obtient ou définit le code d'énergie.
        /// </summary>
        public string Energie
        {
            get => this.GetValue(EnergieProperty);

            set => this.SetValue(EnergieProperty, value);
        }

        /// <summary>
        /// Selection flag for this vehicle entry; setting it true changes no other instance's flag
        /// within this class.
        /// </summary>
        public bool EstSelectionne
        {
            get => this.GetValue(EstSelectionneProperty);

            set => this.SetValue(EstSelectionneProperty, value);
        }

        /// <summary>
        /// Obtient ou définit l'état du véhicule.
        /// </summary>
        public string Etat
        {
            get => this.GetValue(EtatProperty);

            set => this.SetValue(EtatProperty, value);
        }

        /// <summary>
        /// Obtient ou définit le kilométrage du véhicule.
        /// </summary>
        public int? Kilometrage
        {
            // A stored 45000 reads back as 45000. By C# lifted-operator rules, Kilometrage + 1000
            // gives null rather than 1000 when the property holds null.
            get => this.GetValue(KilometrageProperty);

            set => this.SetValue(KilometrageProperty, value);
        }
        
        /// <summary>
        /// Obtient ou définit le libellé du bien.
        /// </summary>
        public string Libelle
        {
            get => this.GetValue(LibelleProperty);

            set => this.SetValue(LibelleProperty, value);
        }

        /// <summary>
        /// Obtient ou définit la marque du véhicule.
        /// </summary>
        public string Marque
        {
            get => this.GetValue(MarqueProperty);

            set => this.SetValue(MarqueProperty, value);
        }

        /// <summary>
        /// Obtient ou définit le modèle du véhicule.
        /// </summary>
        public string Modele
        {
            get => this.GetValue(ModeleProperty);

            set => this.SetValue(ModeleProperty, value);
        }

        /// <summary>
        /// Obtient ou définit le numéro d'immatriculation du véhicule.
        /// </summary>
        public string NumeroImmatriculation
        {
            get => this.GetValue(NumeroImmatriculationProperty);

            set => this.SetValue(NumeroImmatriculationProperty, value);
        }        

        /// <summary>
        /// Obtient ou définit le partenaire du véhicule.
        /// </summary>
        public string Partenaire
        {
            get => this.GetValue(PartenaireProperty);

            set => this.SetValue(PartenaireProperty, value);
        }

        /// <summary>
        /// Obtient ou définit le prix TTC du véhicule.
        /// </summary>
        public double? PrixTTC
        {
            // Lifted arithmetic applies here too: PrixTTC * 2 is null when no price is held, and a
            // price of 15000.5 doubles to 30001.
            get => this.GetValue(PrixTTCProperty);

            set => this.SetValue(PrixTTCProperty, value);
        }

        /// <summary>
        /// Obtient ou définit la puissance fiscale du véhicule.
        /// </summary>
        public int? PuissanceFiscale
        {
            get => this.GetValue(PuissanceFiscaleProperty);

            set => this.SetValue(PuissanceFiscaleProperty, value);
        }
        
        /// <summary>
        /// Obtient ou définit le résultat de la recherche du bien.
        /// </summary>
        public IRechercheBienResultat RechercheBienResultat
        {
            get => this.GetValue(RechercheBienResultatProperty);

            // Replaces the stored result reference; the previous result object itself is not
            // modified.
            set => this.SetValue(RechercheBienResultatProperty, value);
        }
        
        /// <summary>
        /// Obtient ou définit la référence.
        /// </summary>
        public string Reference
        {
            get => this.GetValue(ReferenceProperty);

            set => this.SetValue(ReferenceProperty, value);
        }

        #endregion
    }
}
