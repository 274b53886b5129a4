/*
 * Handles a change of the good's model in a request. TryConvertValue turns an incoming value into
 * a model by looking it up in the referential, using the request's model search filter.
 * CompleteChange then spreads the new model through the request in two phases. First it resets
 * configuration, discount, segment, option, accessory and price data tied to the previous model.
 * Then, only when the good has a referential model, it copies the model's technical data and
 * public price, recomputes discounted prices and resets cotation and buy-back commitment. Every
 * tracked update goes through ChangePropertyWithNotificationIfNecessary on the same result, which
 * is passed by reference.
 */
namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionBien
{
    using System;
    using System.Linq.Expressions;
    using Pribenia.Telefi.Client.Infrastructure.Converter;
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
    using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
    using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs;
    using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageBien;

    /// <summary>
    /// Représente le changeur de propriété optimisé MODELE.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.InterfaceDirect, typeof(IPropertyChanger))]
    public class ModelePropertyChanger : PropertyChangerUniqueReferentielPropertyBase<int, int, IModele>
    {
        /// <summary>
        /// Used only to derive MontantPrixPublicHT from the model's public price including tax.
        /// </summary>
        private readonly TaxeCalculateur TaxeCalculateur;

        /// <summary>
        /// Recomputes the discounted prices. It receives the same result by reference, so its
        /// changes are added to the ones made by this changer.
        /// </summary>
        private readonly PiloteBienConfigurateurModele PiloteBienConfigurateurModele;
        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ModelePropertyChanger" /> class.
        /// </summary>
        /// <param name="serviceLocator">Le serviceLocator.</param>
        /// <param name="referentielRepository">Le repository des référentiels.</param>
        /// <param name="converterServices">Les services de conversion de type.</param>
        /// <param name="piloteBienConfigurateurModele">Le pilote bien configurateur de modèle.</param>
        /// <param name="commonCheckAndChange">Les vérifications et changements communs.</param>
        /// <param name="taxeCalculateur">Le calculateur de taxe</param>
        public ModelePropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PiloteBienConfigurateurModele piloteBienConfigurateurModele, PropertyChangerCommonCheckAndChange commonCheckAndChange,
            TaxeCalculateur taxeCalculateur)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
            // Fails at construction when the configurator is missing, rather than later on the
            // first model change.
            if (piloteBienConfigurateurModele == null)
            {
                throw new ArgumentNullException("piloteBienConfigurateurModele");
            }

            this.TaxeCalculateur = taxeCalculateur;
            this.PiloteBienConfigurateurModele = piloteBienConfigurateurModele;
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
                return d => d.Bien.Modele;
            }
        }

        /// <summary>
        /// Gets expression de la propriété optimisée code.
        /// </summary>
        protected override Expression<Func<IDemande, object>> PropertyExpressionCode
        {
            get
            {
                return d => d.Bien.Modele.Code;
            }
        }
        #endregion

        #region Methods

        /// <summary> Complète la mise à jour de la propriété.</summary>
        /// <param name="result">Les résultats du changement.</param>
        /// <param name="demande">La demande.</param>
        protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande)
        {
            // First phase, run for any new model: the typed model is emptied and EstModeleSaisi
            // set to false, the reverse of what the typed-model changer does, so the two ways of
            // giving a model are not kept side by side.
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.ModeleSaisi, demande, string.Empty);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.EstModeleSaisi, demande, false);
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesConfigurationBien.EstConfigure, demande, false);
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesConfigurationBien.TauxRemise, demande, null);
            // Options and accessories are cleared directly on their collections, with no
            // notification through result, unlike the other resets here.
            demande.Bien.Options.Clear();
            demande.Bien.Accessoires.Clear();
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesConfigurationBien.MontantFraisNonTaxesCarburant, demande, null);
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesConfigurationBien.MontantFraisNonTaxesCarteGrise, demande, null);
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesConfigurationBien.MontantFraisNonTaxesAutres, demande, null);
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesConfigurationBien.DoitCalculerTauxRemise, demande, false);
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesConfigurationBien.MontantOptionsRemiseHT, demande, null);
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesConfigurationBien.MontantOptionsRemiseTTC, demande, null);
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesConfigurationBien.MontantRemiseHT, demande, null);
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesConfigurationBien.MontantRemiseTTC, demande, null);
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesConfigurationBien.MontantPrixRemiseTTC, demande, null);
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesConfigurationBien.MontantPrixRemiseHT, demande, null);
            // Segments are emptied here and nothing later in this method fills them again, even
            // when a referential model is present.
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.Segment, demande, null);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.SegmentEurope, demande, null);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.SegmentReferentiel, demande, null);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.MontantOptionsHT, demande, null);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.MontantOptionsTTC, demande, null);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.FraisNonTaxes, demande, null);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.MontantAccessoireHT, demande, null);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.MontantAccessoireTTC, demande, null);
            // The purchase price including tax is kept when the good was identified by plate
            // search; in every other identification mode it is reset to null.
            if (!ReferentielRepository.IdentificationsBien.EstBienIdentifierRecherchePlaque(demande.MetaDonneesConfigurationBien.IdentificationBien))
            {
                result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.MontantPrixAchatTTC, demande, null);
            }

            // Without a referential model the method stops here, so the fields reset above keep
            // their null, false or empty values.
            if (!demande.Bien.AModeleReferentiel)
            {
                return;
            }

            // Flags that the complete model must be loaded, only for a referential model.
            result.ChangePropertyWithNotificationIfNecessary(d => d.DoitChargerModeleArgusComplet, demande, true);
            // The same plate-search rule as above: the registration and the searched registration
            // are kept for plate-search identification and cleared otherwise.
            if (!ReferentielRepository.IdentificationsBien.EstBienIdentifierRecherchePlaque(demande.MetaDonneesConfigurationBien.IdentificationBien))
            {
                result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.Immatriculation, demande, null);
                result.ChangePropertyWithNotificationIfNecessary(d => d.ImmatriculationRecherche, demande, null);
            }

            // Technical data is copied from the model; a missing power becomes 0 through
            // GetValueOrDefault, while Ptac, CO2 emission and cylinder capacity are passed on
            // unchanged.
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.PuissanceFiscale, demande, demande.Bien.Modele.Puissance.GetValueOrDefault());
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.Ptac, demande, demande.Bien.Modele.Ptac);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.TauxCO2, demande, demande.Bien.Modele.EmissionCo2);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.Cylindree, demande, demande.Bien.Modele.Cylindree);
            // The energy is resolved from the referential using the model's energy code, not
            // copied as an object from the model.
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.Energie, demande, ReferentielRepository.Energies.Get(demande.Bien.Modele.EnergieCode));
            // Both public prices come from the same model value, the pre-tax one through the tax
            // calculator, so they always describe the same price.
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesConfigurationBien.MontantPrixPublicTTC, demande, demande.Bien.Modele.MontantPrixPublic);
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesConfigurationBien.MontantPrixPublicHT, demande, TaxeCalculateur.GetMontantHTWithTvaBien(demande.Bien.Modele.MontantPrixPublic));
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.ReferenceVehicule, demande, demande.Bien.ReferenceVehicule);
            // Runs once the model's public prices have been written into the request, and adds its
            // changes to the same result.
            this.PiloteBienConfigurateurModele.CalculerMontantPrixRemise(ref result, demande);

            // The nature is updated only when the model's nature code is found in the referential;
            // otherwise the previous nature is left as it is.
            if (ReferentielRepository.NatureBiens.TryGet(demande.Bien.Modele.NatureCode, out var natureBien))
            {
                result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.Nature, demande, natureBien);
            }

            // Cotation and buy-back commitment are reset after all the model data above has been
            // written.
            this.CommonCheckAndChange.ReinitialisaterCotationEtEngagementDeReprise(ref result, demande);

            // Applies to a used vehicle identified by plate search with SIV models loaded. The age
            // bound is inclusive: AgeBien 60 sets TvaApplicable to true, 61 sets it to false. A
            // null identification makes Libelle null, so the condition is false.
            if (demande.MetaDonneesConfigurationBien.IdentificationBien?.Libelle == "BienIdentifierRecherchePlaque" && ReferentielRepository.EtatsVehicule.EstOccassion(demande.Bien.EtatVehicule) && demande.ModelesSiv != null)
            {
                if (demande.Bien.AgeBien <= 60)
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.TvaApplicable, demande, true);
                }
                else
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.TvaApplicable, demande, false);
                }
            }

            // The same inclusive age rule, for a used vehicle whose good is not identified.
            // Identification is matched on its Libelle text, which cannot equal both strings, so
            // at most one of these two blocks runs.
            if (demande.MetaDonneesConfigurationBien.IdentificationBien?.Libelle == "BienNonIdentifier" && ReferentielRepository.EtatsVehicule.EstOccassion(demande.Bien.EtatVehicule))
            {
                if (demande.Bien.AgeBien <= 60)
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.TvaApplicable, demande, true);
                }
                else
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.TvaApplicable, demande, false);
                }
            }
        }

        /// <summary>
        /// Récupère la valeur par défaut de la propriété optimisable.
        /// </summary>
        /// <param name="demande">La demande.</param>
        /// <returns> La valeur de la propriété optimisable. </returns>
        protected override IModele GetDefaultValue(IDemande demande)
        {
            // The default is no model, which the resets in CompleteChange treat like any other
            // value.
            return null;
        }

        /// <summary>
        /// Tente de convertir la valeur.
        /// </summary>
        /// <param name="demande">La demande.</param>
        /// <param name="inputValue">La valeur en entrée.</param>
        /// <param name="outputValue">La valeur convertie en sortie.</param>
        /// <returns>
        /// <c>true</c> si l'opération est réalisée avec succès; sinon <c>false</c>.
        /// </returns>
        protected override bool TryConvertValue(IDemande demande, object inputValue, out IModele outputValue)
        {
            // Conversion succeeds only when the referential finds a model for the input within the
            // request's FiltreRechercheModele; outputValue is whatever that lookup returns.
            return ReferentielRepository.Modeles.TryGet(demande.FiltreRechercheModele, inputValue, out outputValue);
        }
        #endregion
    }
}
