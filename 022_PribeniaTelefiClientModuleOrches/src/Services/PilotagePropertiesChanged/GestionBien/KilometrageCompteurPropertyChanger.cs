namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionBien
{
    using System;
    using System.Linq.Expressions;
    using Pribenia.Telefi.Client.Infrastructure.Converter;
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
    using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

    /// <summary>
    /// Représente le changeur de propriété optimisé KILOMETRAGECOMPTEUR.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.InterfaceDirect, typeof(IPropertyChanger))]
    public class KilometrageCompteurPropertyChanger : PropertyChangerUniquePropertyBase<int>
    {
        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="KilometrageCompteurPropertyChanger" /> class.
        /// </summary>
        /// <param name="serviceLocator">Le serviceLocator.</param>
        /// <param name="referentielRepository">Le repository des référentiels.</param>
        /// <param name="converterServices">Les services de conversion de type.</param>
        /// <param name="commonCheckAndChange">Les vérifications et changements communs.</param>
        public KilometrageCompteurPropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets expression de la propriété optimisée.
        /// </summary>
        protected override Expression<Func<IDemande, object>> PropertyExpression
        {
            get
            {
                // Edits to Bien.KilometrageCompteur trigger this changer; the odometer reading
                // also feeds the excess-mileage threshold computed below.
                return d => d.Bien.KilometrageCompteur;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Complète la mise à jour de la propriété.
        /// </summary>
        /// <param name="result">Les résultats du changement.</param>
        /// <param name="demande">La demande.</param>
        protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande)
        {
            // With an empty excess-mileage list there is no threshold to move, so nothing is
            // touched.
            if (demande.Tarif.EngagementDeReprise.ListDepassementKilometrage.Count > 0)
            {
                // Only the entry with Index 0 is updated; when none has that index, Find returns
                // null and the method does nothing.
                var depassementKilometrageMax = demande.Tarif.EngagementDeReprise.ListDepassementKilometrage.Find(e => e.Index == 0);
                if (depassementKilometrageMax != null)
                {
                    // The threshold starts where the buy-back mileage ends, counted from the
                    // current odometer; a missing buy-back mileage counts as 0. Example: buy-back
                    // 60000 and odometer 15000 give a minimum of 75000.
                    depassementKilometrageMax.DepassementKmMin = demande.Tarif.EngagementDeReprise.KilometrageReprise.GetValueOrDefault(0) + demande.Bien.KilometrageCompteur;
                }
            }
        }

        /// <summary>
        /// Récupère la valeur par défaut de la propriété optimisable.
        /// </summary>
        /// <param name="demande">La demande.</param>
        /// <returns> La valeur de la propriété optimisable. </returns>
        protected override int GetDefaultValue(IDemande demande)
        {
            // A missing or unreadable odometer value falls back to 0, which leaves the threshold
            // equal to the buy-back mileage alone.
            return 0;
        }
        #endregion
    }
}
