/*
 * Handles a change of the financial structure, a referential value identified by its code. Raw
 * input is resolved against StructureFinanciereRepository. The default comes from the trade-in
 * engagement type. After a change, the financing product and financing type are re-derived by
 * ProduitFinancementFinder from the new structure. The duration approach is forced when required,
 * and the Scrivener dossier flag is recomputed.
 */
using System;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionTarification
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.ServiceAsSpecificInterface, typeof(IPropertyChanger))]
    public class StructureFinancierePropertyChanger : PropertyChangerUniqueReferentielPropertyBase<string, string, IStructureFinanciere>
    {
        /// <summary>
        /// Finder used for the cascade and the default value; the constructor makes it non-null.
        /// </summary>
        private readonly ProduitFinancementFinder ProduitFinancementFinder;

        public StructureFinancierePropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange, ProduitFinancementFinder produitFinancementFinder)
            :
                base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
            // The base constructor does not take the finder, so it is validated here.
            if (produitFinancementFinder == null)
            {
                throw new ArgumentNullException("produitFinancementFinder");
            }

            this.ProduitFinancementFinder = produitFinancementFinder;
        }

        protected override Expression<Func<IDemande, object>> PropertyExpression => d => d.Tarif.StructureFinanciere;

        /// <summary>
        /// Code path of the structure, paired with PropertyExpression for the referential base
        /// class.
        /// </summary>
        protected override Expression<Func<IDemande, object>> PropertyExpressionCode => d => d.Tarif.StructureFinanciere.Code;

        /// <summary>
        /// Uses DetermineValeursAPartirStructureFinanciere, so the cascade starts from the
        /// structure now on the demande.
        /// </summary>
        protected void ChangeSuiteDefinitionProduitFinancement(ref PropertyChangerResult result, IDemande demande)
        {
            // Produit Financement, Type de financement
            ProduitFinancementFinder.ProduitFinancementFinderResultat nouvellesValeurs = this.ProduitFinancementFinder.DetermineValeursAPartirStructureFinanciere(demande);

            // Only the financing product and financing type are taken from the result. The
            // structure itself and the trade-in engagement type are left untouched here.
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.ProduitFinancement, demande, nouvellesValeurs.ProduitFinancement);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TypeFinancement, demande, nouvellesValeurs.TypeFinancement);

            // Force l'approche de la durée si nécessaire
            this.CommonCheckAndChange.ForceApprocheDureeSiNecessaire(ref result, demande);
        }

        /// <summary>
        /// The cascade runs before the Scrivener flag, so that flag is computed against the updated
        /// financing values.
        /// </summary>
        protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande)
        {
            this.ChangeSuiteDefinitionProduitFinancement(ref result, demande);
            this.CommonCheckAndChange.GereFlagDossierScrivener(ref result, demande);
        }

        /// <summary>
        /// The default structure is the StructureFinanciere part of the finder's result for the
        /// trade-in engagement type.
        /// </summary>
        protected override IStructureFinanciere GetDefaultValue(IDemande demande)
        {
            return ProduitFinancementFinder.DetermineValeursAPartirTypeEngagementReprise(demande).StructureFinanciere;
        }

        protected override bool TryConvertValue(IDemande demande, object inputValue, out IStructureFinanciere outputValue)
        {
            // Returns TryGet's outcome directly; unknown input yields false.
            return ReferentielRepository.StructureFinanciereRepository.TryGet(inputValue, out outputValue);
        }
    }
}
