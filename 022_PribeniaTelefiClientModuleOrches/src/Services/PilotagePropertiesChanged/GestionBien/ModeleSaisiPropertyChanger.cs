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
    /// Représente le changeur de propriété optimisé MODELESAISI.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.InterfaceDirect, typeof(IPropertyChanger))]
    public class ModeleSaisiPropertyChanger : PropertyChangerUniquePropertyBase<string>
    {
        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ModeleSaisiPropertyChanger" /> class.
        /// </summary>
        /// <param name="serviceLocator">Le serviceLocator.</param>
        /// <param name="referentielRepository">Le repository des référentiels.</param>
        /// <param name="converterServices">Les services de conversion de type.</param>
        /// <param name="commonCheckAndChange">Les vérifications et changements communs.</param>
        public ModeleSaisiPropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange)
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
                // Edits to Bien.ModeleSaisi, the free-text model, trigger this changer.
                return d => d.Bien.ModeleSaisi;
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
            // A typed model breaks the link to catalogue data, so the valuation key and segments
            // are cleared.
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.CleArgus, demande, null);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.Segment, demande, null);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.SegmentEurope, demande, null);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.SegmentReferentiel, demande, null);

            // Outside a plate search the vehicle becomes partially identified and the catalogue
            // model is dropped; a plate-search identification is kept.
            if (!ReferentielRepository.IdentificationsBien.EstBienIdentifierRecherchePlaque(demande.MetaDonneesConfigurationBien.IdentificationBien))
            {
                result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesConfigurationBien.IdentificationBien, demande, ReferentielRepository.IdentificationsBien.BienIdentifierPartielement);
                result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.Modele, demande, null);
                result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.ModeleComplet, demande, null);
            }

            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.MontantEcotaxe, demande, null);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.MontantSuperMalus, demande, null);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.EstModeleSaisi, demande, true);
            if (ReferentielRepository.EtatsVehicule.EstOccassion(demande.Bien.EtatVehicule))
            {
                // The range is cleared only when the model does not come from the Argus base.
                if (demande.Bien.BaseExterne != ReferentielRepository.BaseModeleContainer.BaseModeleArgus)
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.Gamme, demande, null);
                }

                // As with the catalogue model rule, VAT applies up to an age of 60 and not above it.
                if (demande.Bien.AgeBien <= 60)
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.TvaApplicable, demande, true);
                }
                else
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.TvaApplicable, demande, false);
                }
            }

            // The ecotax was cleared above, so a recalculation is requested.
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesConfigurationBien.DoitCalculerEcotaxe, demande, true);
        }

        /// <summary>
        /// Récupère la valeur par défaut de la propriété optimisable.
        /// </summary>
        /// <param name="demande">La demande.</param>
        /// <returns> La valeur de la propriété optimisable. </returns>
        protected override string GetDefaultValue(IDemande demande)
        {
            // A missing entry becomes an empty string rather than null.
            return string.Empty;
        }
        #endregion
    }
}
