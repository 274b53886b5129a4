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
    /// Classe de pilotage de la propriete TypeUsage
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.PerDependency, ComponentServiceType.CustomerShared, typeof(IPropertyChanger))]
    public class TypeUsagePropertyChanger : PropertyChangerUniqueReferentielPropertyBase<string, string, ITypeUsage>
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="serviceLocator">IServiceLocator</param>
        /// <param name="referentielRepository">ReferentielRepository</param>
        /// <param name="converterServices">ConverterServices</param>
        /// <param name="commonCheckAndChange">CommonCheckAndChange</param>
        public TypeUsagePropertyChanger(
                IServiceLocator serviceLocator,
                IReferentielRepository referentielRepository,
                ConverterServices converterServices,
                PropertyChangerCommonCheckAndChange commonCheckAndChange) : base(serviceLocator: serviceLocator, referentielRepository: referentielRepository, converterServices: converterServices, commonCheckAndChange: commonCheckAndChange)
        {
        }

        /// <summary>
        /// Propriété à modifier
        /// </summary>
        protected override Expression<Func<IDemande, object>> PropertyExpression { get { return d => d.Bien.TypeUsage; } }

        /// <summary>
        /// Propriété qui sert à identifier le changement de valeur
        /// </summary>
        protected override Expression<Func<IDemande, object>> PropertyExpressionCode { get { return d => d.Bien.TypeUsage.Code; } }

        /// <summary>
        /// Traitements complémentaire après le changement de la valeur
        /// </summary>
        /// <param name="result">Résultat de l'opération</param>
        /// <param name="demande">Demande</param>
        protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande)
        {
            /* Si le contractant est un particulier et que la valeur de l'usage utilisé est différente d'un usage particulier, on force l'usage à être à particulier.
             * Si le contractant est une entreprise et que la valeur de l'usage utilisé est différente d'un usage professionnel, on force l'usage à être à professionnel.
             */
            if (this.ReferentielRepository.TypesTiers.EstParticulier(demande.Contractant.TypeContractant.CodeTypeTiers) && !this.ReferentielRepository.TypesUsage.EstPrive(demande.Bien.TypeUsage))
            {
                // Direct assignment, not ChangePropertyWithNotificationIfNecessary: the forced
                // value is written without going through result, so no separate notification is
                // recorded here.
                demande.Bien.TypeUsage = this.ReferentielRepository.TypesUsage.Prive;
            }
            else if (this.ReferentielRepository.TypesTiers.EstEntreprise(demande.Contractant.TypeContractant.CodeTypeTiers) && !this.ReferentielRepository.TypesUsage.EstProfessionnel(demande.Bien.TypeUsage))
            {
                // Same as for private clients: a company client always ends up with professional
                // usage whatever was chosen.
                demande.Bien.TypeUsage = this.ReferentielRepository.TypesUsage.Professionnel;
            }

            // on gère le flag diffusion immédiate a qq
            this.CommonCheckAndChange.GereFlagDossierScrivener(ref result, demande);
        }

        /// <summary>
        /// Retourne la valeur par défaut de la propriété
        /// </summary>
        /// <param name="demande">Demande</param>
        /// <returns>Valeur par défaut</returns>
        protected override ITypeUsage GetDefaultValue(IDemande demande)
        {
            // No default usage; the client-type rule above only applies once a usage is being
            // changed.
            return null;
        }

        /// <summary>
        /// Convertion de la valeur d'entrée en valeur de sortie
        /// </summary>
        /// <param name="demande">Demande</param>
        /// <param name="inputValue">Valeur d'entrée</param>
        /// <param name="outputValue">Valeur de sortie</param>
        /// <returns>True si la conversion est possible, sinon false</returns>
        protected override bool TryConvertValue(IDemande demande, object inputValue, out ITypeUsage outputValue)
        {
            // An unknown usage code makes the conversion fail, so the change is rejected.
            return this.ReferentielRepository.TypesUsage.TryGet(inputValue, out outputValue);
        }
    }
}
