using System;
using System.Linq.Expressions;

using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionBien
{
    /// <summary>
    /// Classe de pilotage de la propriete Marque
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.PerDependency, ComponentServiceType.CustomerShared, typeof(IPropertyChanger))]
    public class MarquePropertyChanger : PropertyChangerUniqueReferentielPropertyBase<string, string, IMarque>
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="serviceLocator">ServiceLocator</param>
        /// <param name="referentielRepository">ReferentielRepository</param>
        /// <param name="converterServices">ConverterServices</param>
        /// <param name="commonCheckAndChange">CommonCheckAndChange</param>
        public MarquePropertyChanger(
                IServiceLocator serviceLocator,
                IReferentielRepository referentielRepository,
                ConverterServices converterServices,
                PropertyChangerCommonCheckAndChange commonCheckAndChange) : base(serviceLocator: serviceLocator, referentielRepository: referentielRepository, converterServices: converterServices, commonCheckAndChange: commonCheckAndChange)
        {
        }

        /// <summary>
        /// Propriété à modifier
        /// </summary>
        protected override Expression<Func<IDemande, object>> PropertyExpression { get { return d => d.Bien.Marque; } }

        /// <summary>
        /// Propriété qui sert à identifier le changement de valeur
        /// </summary>
        protected override Expression<Func<IDemande, object>> PropertyExpressionCode { get { return d => d.Bien.Marque.Code; } }

        /// <summary>
        /// Traitements complémentaire apres le changement de la valeur
        /// </summary>
        /// <param name="result">Résultat de l'opération</param>
        /// <param name="demande">Demande</param>
        protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande)
        {
            // On gere la duree Garantie > a l'age du vehciule pour en nefaite apser par le bar
            int? dureeGarantie = demande.Bien.Marque.DureeGarantie;
            // The brand warranty is reduced by the vehicle age only for a used vehicle valued
            // through the Argus base. Example: warranty 36, age 14 gives 22; age 40 gives 0, since
            // Min caps the subtraction so the result never goes negative. A null or zero warranty
            // skips this.
            if (dureeGarantie > 0 && this.ReferentielRepository.EtatsVehicule.EstOccassion(demande.Bien.EtatVehicule) && this.ReferentielRepository.BaseModeleContainer.EstArgus(demande.Bien.BaseExterne))
            {
                dureeGarantie = dureeGarantie - (Math.Min(demande.Bien.AgeBien, (int)dureeGarantie));
            }

            // Pending model loads and the typed-model flag are cleared so nothing loaded for the
            // previous brand is reapplied.
            result.ChangePropertyWithNotificationIfNecessary(d => d.DoitChargerModeleArgusComplet, demande, false);
            result.ChangePropertyWithNotificationIfNecessary(d => d.DoitChargerModeleSiv, demande, false);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.EstModeleSaisi, demande, false);
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesReseau.EstApporteurNonAssocieReseauMarque, demande, false);
            // When the asset came from a plate search, plate and model stay as found; otherwise
            // they belong to the old brand and are cleared.
            if (!this.ReferentielRepository.IdentificationsBien.EstBienIdentifierRecherchePlaque(demande.MetaDonneesConfigurationBien.IdentificationBien))
            {
                result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.Immatriculation, demande, null);
                result.ChangePropertyWithNotificationIfNecessary(d => d.ImmatriculationRecherche, demande, null);
                result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.Gamme, demande, null);
                result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.Modele, demande, null);
                result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.ModeleComplet, demande, null);
                result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.ModeleSaisi, demande, string.Empty);
            }

            // Set after the reset block so the adjusted warranty is applied in every branch.
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.GarantieConstructeur, demande, dureeGarantie);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.TauxCO2, demande, null);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.Energie, demande, null);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.PuissanceFiscale, demande, null);
            // The model search filter follows the new brand so model lists are restricted to it.
            result.ChangePropertyWithNotificationIfNecessary(d => d.FiltreRechercheModele.Marque, demande, demande.Bien.Marque);
            // Valuation and trade-in commitment are reset before the filter follow-up, as both
            // depend on the brand just changed.
            this.CommonCheckAndChange.ReinitialisaterCotationEtEngagementDeReprise(ref result, demande);
            this.CommonCheckAndChange.BienFiltreCompleteChange(ref result, demande);
        }

        /// <summary>
        /// Retourne la valeur par défaut de la propriété
        /// </summary>
        /// <param name="demande">Demande</param>
        /// <returns>Valeur par défaut</returns>
        protected override IMarque GetDefaultValue(IDemande demande)
        {
            return null;
        }

        /// <summary>
        /// Convertion de la valeur d'entrée en valeur de sortie
        /// </summary>
        /// <param name="demande">Demande</param>
        /// <param name="inputValue">Valeur d'entrée</param>
        /// <param name="outputValue">Valeur de sortie</param>
        /// <returns>True si la conversion est possible, sinon false</returns>
        protected override bool TryConvertValue(IDemande demande, object inputValue, out IMarque outputValue)
        {
            return this.ReferentielRepository.Marques.TryGet(inputValue, out outputValue);
        }
    }
}
