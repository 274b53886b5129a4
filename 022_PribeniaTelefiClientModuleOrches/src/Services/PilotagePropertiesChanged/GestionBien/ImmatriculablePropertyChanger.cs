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
    /// Représente le changeur de propriété optimisé IMMATRICULABLE.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.InterfaceDirect, typeof(IPropertyChanger))]
    public class ImmatriculablePropertyChanger : PropertyChangerUniquePropertyBase<bool>
    {
        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ImmatriculablePropertyChanger" /> class.
        /// </summary>
        /// <param name="serviceLocator">Le serviceLocator.</param>
        /// <param name="referentielRepository">Le repository des référentiels.</param>
        /// <param name="converterServices">Les services de conversion de type.</param>
        /// <param name="commonCheckAndChange">Les vérifications et changements communs.</param>
        public ImmatriculablePropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange)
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
                // The changer reacts to edits of Bien.Immatriculable only; the base class uses
                // this expression to match the changed property and to read and write its value.
                return d => d.Bien.Immatriculable;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Récupère la valeur par défaut de la propriété optimisable.
        /// </summary>
        /// <param name="demande">La demande.</param>
        /// <returns> La valeur de la propriété optimisable. </returns>
        protected override bool GetDefaultValue(IDemande demande)
        {
            // When the input cannot be used, the flag falls back to false, so the vehicle is then
            // treated as not registrable rather than left unset.
            return false;
        }
        #endregion
    }
}
