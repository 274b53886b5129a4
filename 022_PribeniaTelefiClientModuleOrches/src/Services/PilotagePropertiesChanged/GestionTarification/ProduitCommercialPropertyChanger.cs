/*
 * Handles a change of the commercial product on a demande's tarif and carries it over to the
 * financing fields. Input values become an IProduitCommercial through the commercial-product
 * repository, and the default comes from ProduitFinancementFinder.DetermineValeurs. After the
 * product changes, CompleteChange sets the option-purchase synchronisation flag, rewrites five
 * financing fields from values the finder derives from the new product, and then calls the shared
 * PropertyChangerCommonCheckAndChange steps for duration approach, lent amount and dossier flag,
 * in that order, all into the one ref result.
 */
using JetBrains.Annotations;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using System;
using System.Linq.Expressions;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionTarification
{
    [InversionOfControlComponent(ComponentLifeCycle.Transient, typeof(IPropertyChanger))]
    public class ProduitCommercialPropertyChanger : PropertyChangerUniqueReferentielPropertyBase<string, string, IProduitCommercial>
    {
        /// <summary>
        /// The finder serves both the default lookup and the financing cascade; the constructor
        /// rejects null, so both can call it without a guard.
        /// </summary>
        [NotNull]
        private readonly ProduitFinancementFinder ProduitFinancementFinder;

        public ProduitCommercialPropertyChanger([NotNull] IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange, ProduitFinancementFinder produitFinancementFinder)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
            // Fails at construction with ArgumentNullException when the finder is missing, instead
            // of failing later on the first change or default lookup.
            if (produitFinancementFinder == null)
            {
                throw new ArgumentNullException("produitFinancementFinder");
            }

            this.ProduitFinancementFinder = produitFinancementFinder;
        }

        protected override Expression<Func<IDemande, object>> PropertyExpression
        {
            get { return d => d.Tarif.ProduitCommercial; }
        }

        /// <summary>
        /// Path to the product's Code, kept beside the object path from PropertyExpression.
        /// </summary>
        protected override Expression<Func<IDemande, object>> PropertyExpressionCode
        {
            get { return d => d.Tarif.ProduitCommercial.Code; }
        }

        /// <summary>
        /// Asks the finder for values derived from the commercial product now on the demande. It
        /// writes them into ProduitFinancement, TypeFinancement, ProduitFinancier,
        /// TypeEngagementReprise and StructureFinanciere, then lets the common checks force the
        /// duration approach if needed. Every change goes into the caller's ref result.
        /// </summary>
        private void ChangeSuiteDefinitionProduitFinancement(ref PropertyChangerResult result, IDemande demande)
        {
            var resultatCalcul = this.ProduitFinancementFinder.DetermineValeursAPartirProduitCommercial(demande);

            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.ProduitFinancement, demande, resultatCalcul.ProduitFinancement);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TypeFinancement, demande, resultatCalcul.TypeFinancement);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.ProduitFinancier, demande, resultatCalcul.ProduitFinancier);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TypeEngagementReprise, demande, resultatCalcul.TypeEngagementReprise);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.StructureFinanciere, demande, resultatCalcul.StructureFinanciere);
            this.CommonCheckAndChange.ForceApprocheDureeSiNecessaire(ref result, demande);
        }

        protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande)
        {
            // The flag is set to true on every product change, whatever it held before, and this
            // happens before the financing cascade runs.
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesMontantOptionAchat.SynchroniseMontantOptionAchatAvecMontantDepotGarantie, demande, true);
            this.ChangeSuiteDefinitionProduitFinancement(ref result, demande);
            // The lent amount and the dossier flag are handled only after the financing fields
            // above have been written.
            this.CommonCheckAndChange.CalculMontantValeurPretee(ref result, demande);
            CommonCheckAndChange.GereFlagDossierScrivener(ref result, demande);
        }

        protected override IProduitCommercial GetDefaultValue(IDemande demande)
        {
            // Uses DetermineValeurs rather than the DetermineValeursAPartirProduitCommercial
            // variant used in the cascade, and keeps only the ProduitCommercial from its result.
            var produitFinancement = this.ProduitFinancementFinder.DetermineValeurs(demande);
            return produitFinancement.ProduitCommercial;
        }

        protected override bool TryConvertValue(IDemande demande, object inputValue, out IProduitCommercial outputValue)
        {
            // Conversion is only a repository lookup, and the repository's TryGet answer is
            // returned as is; no parsing happens here.
            return ReferentielRepository.ProduitCommercialRepository.TryGet(inputValue, out outputValue);
        }
    }
}
