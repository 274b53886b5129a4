/*
 * Handles a change of the financial product, a referential value identified by its code.
 * TryConvertValue resolves raw input against ProduitFinancierContainer. GetDefaultValue derives a
 * product from the commercial product. After a change, CompleteChange first sets the option-amount
 * synchronisation flag. It then cascades the financing product, financing type, trade-in
 * engagement type and financial structure from ProduitFinancementFinder. Last, it recomputes the
 * lent value and the Scrivener dossier flag. The finder and the common helper both read the
 * demande, so the order of these calls decides which values they see.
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
    public class ProduitFinancierPropertyChanger : PropertyChangerUniqueReferentielPropertyBase<string, string, IProduitFinancier>
    {
        /// <summary>
        /// Derives dependent financing values and the default product; the constructor makes it
        /// non-null.
        /// </summary>
        private readonly ProduitFinancementFinder ProduitFinancementFinder;

        public ProduitFinancierPropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange, ProduitFinancementFinder produitFinancementFinder)
            :
                base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
            // The finder is not handed to the base class, so its null check happens here.
            if (produitFinancementFinder == null)
            {
                throw new ArgumentNullException("produitFinancementFinder");
            }

            this.ProduitFinancementFinder = produitFinancementFinder;
        }

        protected override Expression<Func<IDemande, object>> PropertyExpression => d => d.Tarif.ProduitFinancier;

        /// <summary>
        /// Code path of the product, used alongside PropertyExpression by the referential base
        /// class.
        /// </summary>
        protected override Expression<Func<IDemande, object>> PropertyExpressionCode => d => d.Tarif.ProduitFinancier.Code;

        /// <summary>
        /// All four dependent properties come from a single finder result computed from the
        /// demande's current financial product. The duration approach is forced only afterwards,
        /// once those values are in place.
        /// </summary>
        protected void ChangeSuiteDefinitionProduitFinancement(ref PropertyChangerResult result, IDemande demande)
        {
            ProduitFinancementFinder.ProduitFinancementFinderResultat nouvellesValeurs = this.ProduitFinancementFinder.DetermineValeursAPartirProduitFinancier(demande);

            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.ProduitFinancement, demande, nouvellesValeurs.ProduitFinancement);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TypeFinancement, demande, nouvellesValeurs.TypeFinancement);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TypeEngagementReprise, demande, nouvellesValeurs.TypeEngagementReprise);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.StructureFinanciere, demande, nouvellesValeurs.StructureFinanciere);

            // Force l'approche de la durée si nécessaire
            this.CommonCheckAndChange.ForceApprocheDureeSiNecessaire(ref result, demande);
        }

        protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande)
        {
            // Re-enables synchronisation of the purchase-option amount with the deposit on every
            // product change, before the cascade runs.
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesMontantOptionAchat.SynchroniseMontantOptionAchatAvecMontantDepotGarantie, demande, true);
            this.ChangeSuiteDefinitionProduitFinancement(ref result, demande);
            // The lent value is recomputed after the cascade, so it sees the new financing values
            // on the demande.
            this.CommonCheckAndChange.CalculMontantValeurPretee(ref result, demande);
            this.CommonCheckAndChange.GereFlagDossierScrivener(ref result, demande);
        }

        /// <summary>
        /// The default product is the ProduitFinancier part of the finder's result for the
        /// commercial product; the other values of that result are ignored.
        /// </summary>
        protected override IProduitFinancier GetDefaultValue(IDemande demande)
        {
            return ProduitFinancementFinder.DetermineValeursAPartirProduitCommercial(demande).ProduitFinancier;
        }

        protected override bool TryConvertValue(IDemande demande, object inputValue, out IProduitFinancier outputValue)
        {
            // Returns TryGet's outcome as is; when the input matches no product, false is
            // returned, with outputValue set by TryGet.
            return ReferentielRepository.ProduitFinancierContainer.TryGet(inputValue, out outputValue);
        }
    }
}
