/*
 * Handles a change of the financing product on a demande's tarif, an IProduitFinancement taken
 * from the referentiel. Input values are resolved through ProduitsFinancement.TryGet. The default
 * is the product that matches the Credit commercial product and the CreditClassique financing
 * type. CompleteChange hands the follow-up work to the shared PropertyChangerCommonCheckAndChange,
 * first the common financing-product step and then the dossier flag, both writing into the same
 * ref result.
 */
using JetBrains.Annotations;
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
    [InversionOfControlComponent(ComponentLifeCycle.Transient, typeof(IPropertyChanger))]
    public class ProduitFinancementPropertyChanger : PropertyChangerUniqueReferentielPropertyBase<int, int, IProduitFinancement>
    {
        public ProduitFinancementPropertyChanger([NotNull] IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        protected override Expression<Func<IDemande, object>> PropertyExpression
        {
            get { return d => d.Tarif.ProduitFinancement; }
        }

        protected override Expression<Func<IDemande, object>> PropertyExpressionCode
        {
            // Path to the Code of the same product, alongside the object path above.
            get { return d => d.Tarif.ProduitFinancement.Code; }
        }

        protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande)
        {
            // The common ProduitFinancementCompleteChange runs before the dossier flag is handled,
            // and both add their changes to one ref result.
            this.CommonCheckAndChange.ProduitFinancementCompleteChange(ref result, demande);
            CommonCheckAndChange.GereFlagDossierScrivener(ref result, demande);
        }

        protected override IProduitFinancement GetDefaultValue(IDemande demande)
        {
            // The default is looked up each time rather than stored: the pair Credit plus
            // CreditClassique selects the product through ProduitsFinancement.Get.
            var produitCommercial = this.ReferentielRepository.ProduitCommercialRepository.Credit;
            var typeFinancement = this.ReferentielRepository.TypesFinancement.CreditClassique;
            return this.ReferentielRepository.ProduitsFinancement.Get(produitCommercial, typeFinancement);
        }

        protected override bool TryConvertValue(IDemande demande, object inputValue, out IProduitFinancement outputValue)
        {
            // Conversion is left entirely to the referentiel lookup.
            return this.ReferentielRepository.ProduitsFinancement.TryGet(inputValue, out outputValue);
        }
    }
}
