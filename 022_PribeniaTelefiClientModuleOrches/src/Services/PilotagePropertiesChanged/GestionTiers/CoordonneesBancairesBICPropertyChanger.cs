/*
 * Reacts to a BIC change on the bank details of the caution, co-contractant or contractant of an
 * IDemande. The stored value is an IBIC object from the reference data, while the incoming value
 * is its code. Each role gets two expressions, one for the object and one for its Code.
 * TryConvertValue turns an incoming value into an IBIC by looking the code up in
 * ReferentielRepository.BIC. CompleteChange then hands the result to the shared BICCompleteChange
 * helper.
 */
using System;
using System.Linq.Expressions;

using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTransfertDossier;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionTiers
{
    /// <summary>
    /// Service gérant les modification de la propriété BIC pour Mono contrat.
    /// </summary>
    [InversionOfControlComponent(serviceType: ComponentServiceType.Service, implementedInterfaces: typeof(IPropertyChanger))]
    public class CoordonneesBancairesBICPropertyChanger : PropertyChangerTiersUniqueReferentielPropertyBase<string, string, IBIC>
    {
        /// <summary>
        /// Adds no state of its own beyond the four dependencies passed to the base constructor.
        /// </summary>
        public CoordonneesBancairesBICPropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        protected override Expression<Func<IDemande, object>> CautionPropertyExpression
        {
            get
            {
                return d => d.Caution.CoordonneesBancaires.Bic;
            }
        }

        /// <summary>
        /// This is the Code variant of the caution expression, naming the BIC by its string code
        /// rather than the whole object.
        /// </summary>
        protected override Expression<Func<IDemande, object>> CautionPropertyExpressionCode
        {
            get
            {
                return d => d.Caution.CoordonneesBancaires.Bic.Code;
            }
        }

        /// <summary>
        /// The co-contractant pair below follows the same object-then-Code pattern as the caution
        /// pair.
        /// </summary>
        protected override Expression<Func<IDemande, object>> CoContractantPropertyExpression
        {
            get
            {
                return d => d.CoContractant.CoordonneesBancaires.Bic;
            }
        }

        protected override Expression<Func<IDemande, object>> CoContractantPropertyExpressionCode
        {
            get
            {
                return d => d.CoContractant.CoordonneesBancaires.Bic.Code;
            }
        }

        protected override Expression<Func<IDemande, object>> ContractantPropertyExpression
        {
            get
            {
                return d => d.Contractant.CoordonneesBancaires.Bic;
            }
        }

        protected override Expression<Func<IDemande, object>> ContractantPropertyExpressionCode
        {
            get
            {
                return d => d.Contractant.CoordonneesBancaires.Bic.Code;
            }
        }

        /// <summary>
        /// Follow-up work is delegated to the common helper held by the base class. The result is
        /// passed by ref so the helper's changes join the same result as this one.
        /// </summary>
        protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande, IRoleTiers roletiers)
        {
            CommonCheckAndChange.BICCompleteChange(ref result, demande, roletiers);
        }

        /// <summary>
        /// Gestion des valeurs par défaut.
        /// </summary>
        /// <param name="demande"></param>
        /// <param name="roleTiers"></param>
        /// <returns></returns>
        protected override IBIC GetDefaultValue(IDemande demande, IRoleTiers roleTiers)
        {
            return null;
        }

        /// <summary>
        /// inputValue must not be null, because ToString is called on it. A value is looked up by
        /// its string form, so an int 12 and the string "12" reach the same entry. An unknown code
        /// leaves outputValue null and returns false.
        /// </summary>
        protected override bool TryConvertValue(IDemande demande, IRoleTiers roleTiers, object inputValue, out IBIC outputValue)
        {
            outputValue = this.ReferentielRepository.BIC.Get(inputValue.ToString());

            if (outputValue != null)
            {
                return true;
            }

            return false;
        }
    }
}
