using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using System;
using System.Linq.Expressions;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionTarification
{
    /// <inheritdoc />
    [InversionOfControlComponent(
        ComponentLifeCycle.Singleton,
        ComponentServiceType.LocateAllTypesFromComponent,
        typeof(IPropertyChanger))]
    public class TypeEngagementReprisePropertyChanger : PropertyChangerUniqueReferentielPropertyBase<string, string, ITypeEngagementReprise>
    {
        /// <summary>
        /// Resolves the financing product from the buy-back type and supplies the default;
        /// required, checked in the constructor.
        /// </summary>
        private readonly ProduitFinancementFinder ProduitFinancementFinder;

        /// <inheritdoc />
        public TypeEngagementReprisePropertyChanger(
            IServiceLocator serviceLocator,
            IReferentielRepository referentielRepository,
            ConverterServices converterServices,
            PropertyChangerCommonCheckAndChange commonCheckAndChange,
            ProduitFinancementFinder produitFinancementFinder)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
            // Fails at construction rather than at the first change, since every derivation below
            // uses the finder.
            if (produitFinancementFinder == null)
            {
                throw new ArgumentNullException(nameof(produitFinancementFinder));
            }
            ProduitFinancementFinder = produitFinancementFinder;
        }

        /// <inheritdoc />
        protected override Expression<System.Func<IDemande, object>> PropertyExpression
            => d => d.Tarif.TypeEngagementReprise;

        /// <inheritdoc />
        protected override Expression<Func<IDemande, object>> PropertyExpressionCode
            => d => d.Tarif.TypeEngagementReprise.Code;

        /// <summary>
        /// Méthode centralisant l'ensemble des traitements qui doivent être réalisés afin de compléter la définition du produit de financement sur le dossier en cours
        /// de traitement
        /// </summary>
        protected void ChangeSuiteDefinitionProduitFinancement(ref PropertyChangerResult result, IDemande demande)
        {
            // C'est la définition du produit de financement qui détermine entièrement et exclusivement 
            // le type d'engagement de reprise (propriété TypeEngagementReprise en cours changement)
            // Donc, il faut déterminer le produit de financement en fonction du type d'engagement de reprise choisi
            // ainsi que la structure financière (propriété dérivée)
            var produitFinancement = this.ProduitFinancementFinder.DetermineValeursAPartirTypeEngagementReprise(demande);

            // The financing product, financing type and financial structure are all taken from one
            // finder result so they stay consistent with one another.
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.ProduitFinancement, demande, produitFinancement.ProduitFinancement);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TypeFinancement, demande, produitFinancement.TypeFinancement);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.StructureFinanciere, demande, produitFinancement.StructureFinanciere);
            // Cas particulier du type d'engagement de reprise de valeur future 
            // le flag "DoitLancerCotationPrevar" doit être activé s'il y a une différence de valeur sur la reprise personnalisée
            var repriseSocieteGestion = ReferentielRepository.TypesEngagementRepriseRepository.EstRepriseSocieteGestion(demande.Tarif.TypeEngagementReprise);
            // Both buy-back kinds trigger the same check; any other buy-back type leaves the flag
            // alone.
            var repriseConcessionnaire = ReferentielRepository.TypesEngagementRepriseRepository.EstRepriseConcessionnaire(demande.Tarif.TypeEngagementReprise);
            // Skipped when there is no buy-back metadata, so the amounts below are never read from
            // a null object.
            if ((repriseSocieteGestion || repriseConcessionnaire) && demande.MetaDonneesEngagementReprise != null)
            {
                // The management company's customised future-value amount, excluding tax.
                var montantRPVFuturePersoSocieteGestion = demande.MetaDonneesEngagementReprise.MontantRepriseDeValeurFuturePersoSocieteGestionHT;
                var montantRPVFuturePersonalisee = demande.MetaDonneesEngagementReprise.MontantRepriseDeValeurFuturesPersoPartenaireHT;
                // Only a difference sets the flag; equal amounts leave it as it was, it is never
                // reset to false here.
                if (montantRPVFuturePersoSocieteGestion != montantRPVFuturePersonalisee)
                {
                    // Requests a new quote because the two customised future-value amounts
                    // disagree.
                    result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.DoitLancerCotationPrevar, demande, true);
                }
            }
            // Vérifier s'il est nécessaire d'f=forcer l'approche durée (la durée n'étant pas disponible ne pose aucun soucis de passage d'une ARF à une ARE)
            CommonCheckAndChange.ForceApprocheDureeSiNecessaire(ref result, demande);
        }

        /// <inheritdoc />
        protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande)
        {
            // The product definition is completed first so the flag handling below sees the
            // updated financing fields.
            ChangeSuiteDefinitionProduitFinancement(ref result, demande);
            // Runs after every field derived from the new buy-back type has been set.
            CommonCheckAndChange.GereFlagDossierScrivener(ref result, demande);
        }

        /// <inheritdoc />
        protected override ITypeEngagementReprise GetDefaultValue(IDemande demande)
        {
            // Déterminer le produit de financement par défaut à partir du filtrage sur le produit financier actuellement défini sur le dossier de demande
            var produitFinancement = this.ProduitFinancementFinder.DetermineValeursAPartirProduitFinancier(demande);
            // The default buy-back type comes from the financing product currently on the request,
            // unlike the type-of-financing default, which uses the financial structure.
            return produitFinancement.TypeEngagementReprise;
        }

        /// <inheritdoc />
        protected override bool TryConvertValue(IDemande demande, object inputValue, out ITypeEngagementReprise outputValue)
        {
            // On accepte toutes valeurs en entrée
            return ReferentielRepository.TypesEngagementRepriseRepository.TryGet(inputValue, out outputValue);
        }
    }
}
