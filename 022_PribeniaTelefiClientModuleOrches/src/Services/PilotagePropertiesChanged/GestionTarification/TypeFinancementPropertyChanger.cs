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
    public class TypeFinancementPropertyChanger : PropertyChangerUniqueReferentielPropertyBase<int, int, ITypeFinancement>
    {
        /// <summary>
        /// Resolves the financing product from the type of financing and supplies the default;
        /// required, checked in the constructor.
        /// </summary>
        private readonly ProduitFinancementFinder ProduitFinancementFinder;

        /// <inheritdoc />
        public TypeFinancementPropertyChanger(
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
        protected override Expression<Func<IDemande, object>> PropertyExpression
            => d => d.Tarif.TypeFinancement;

        /// <inheritdoc />
        protected override Expression<Func<IDemande, object>> PropertyExpressionCode
            => d => d.Tarif.TypeFinancement.Code;

        /// <summary>
        /// Méthode centralisant l'ensemble des traitements qui doivent être réalisés afin de compléter la définition du produit de financement sur le dossier en cours
        /// de traitement
        /// </summary>
        protected void ChangeSuiteDefinitionProduitFinancement(ref PropertyChangerResult result, IDemande demande)
        {
            // C'est la définition du produit de financement qui détermine entièrement et exclusivement 
            // le type de financement (propriété TypeFinancement en cours changement)
            // Donc, il faut déterminer le produit de financement en fonction du type de financement choisi
            // ainsi que la structure financière 
            var produitFinancement = this.ProduitFinancementFinder.DetermineValeursAPartirTypeFinancement(demande);

            // Here the financial product is updated, whereas the buy-back changer updates the
            // financing product; each changer leaves its own property untouched.
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.ProduitFinancier, demande, produitFinancement.ProduitFinancier);
            // The buy-back type follows from the chosen type of financing, so changing one can
            // change the other.
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TypeEngagementReprise, demande, produitFinancement.TypeEngagementReprise);
            // The structure comes from the same finder result as the two fields above, keeping all
            // three consistent.
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.StructureFinanciere, demande, produitFinancement.StructureFinanciere);
            // Vérifier s'il est nécessaire d'f=forcer l'approche durée (la durée n'étant pas disponible ne pose aucun soucis de passage d'une ARF à une ARE)
            CommonCheckAndChange.ForceApprocheDureeSiNecessaire(ref result, demande);
        }

        /// <inheritdoc />
        protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande)
        {
            // The product definition is completed first so the flag handling below sees the
            // updated fields.
            ChangeSuiteDefinitionProduitFinancement(ref result, demande);
            // Runs after every field derived from the new type of financing has been set.
            CommonCheckAndChange.GereFlagDossierScrivener(ref result, demande);
        }

        /// <inheritdoc />
        protected override ITypeFinancement GetDefaultValue(IDemande demande)
        {
            // Déterminer le produit de financement par défaut à partir de la structure financière actuellement définie sur le dossier de demande
            return this.ProduitFinancementFinder.DetermineValeursAPartirStructureFinanciere(demande).TypeFinancement;
        }

        /// <inheritdoc />
        protected override bool TryConvertValue(IDemande demande, object inputValue, out ITypeFinancement outputValue)
        {
            // On accepte toutes valeurs en entrée
            return ReferentielRepository.TypesFinancement.TryGet(inputValue, out outputValue);
        }
    }
}
