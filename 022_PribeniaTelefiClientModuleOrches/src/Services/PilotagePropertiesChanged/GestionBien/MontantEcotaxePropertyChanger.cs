using System;
using System.Linq.Expressions;

using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageBien;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionBien
{
    /// <summary>
    /// Gestionnaire de l'impact de changement sur la propriété MontantEcotaxe contenue dans l'objet IDemande
    /// </summary>
    [InversionOfControlComponent(ContractType = typeof(IPropertyChanger))]
    public class MontantEcotaxePropertyChanger : PropertyChangerUniquePropertyBase<double>
    {
        #region members
        /// <summary>
        /// Shared with the super-malus changer so both eco-tax fields go through the same follow-up
        /// calculation.
        /// </summary>
        private readonly PiloteBienConfigurateurModele PiloteBienConfigurateurModele;

        /// <summary>
        /// Initializes a new instance of the <see cref="MontantEcotaxePropertyChanger"/> class.
        /// </summary>
        /// <param name="serviceLocator">Service d'accès aux services serveurs (Web service)</param>
        /// <param name="piloteBienConfigurateurModele">The pilote bien configurateur modele.</param>
        /// <param name="referentielRepository">The referentiel Repository.</param>
        /// <param name="converterServices">Services de convertion</param>
        /// <param name="commonCheckAndChange">Object de surcharge du controle commun avant modification</param>
        /// <exception cref="ArgumentNullException">Le paramètre serviceLocator ne peut être null.</exception>
        /// <exception cref="ArgumentNullException">Le paramètre referentielRepository ne peut être null.</exception>
        /// <exception cref="ArgumentNullException">Le paramètre converterServices ne peut être null.</exception>
        public MontantEcotaxePropertyChanger(
            IServiceLocator serviceLocator, 
            PiloteBienConfigurateurModele piloteBienConfigurateurModele, 
            IReferentielRepository referentielRepository, 
            ConverterServices converterServices, 
            PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
            if (piloteBienConfigurateurModele == null)
            {
                throw new ArgumentNullException("piloteBienConfigurateurModele");
            }

            this.PiloteBienConfigurateurModele = piloteBienConfigurateurModele;
        }

        /// <summary>
        /// Surcharge de l'expression de la propriété dont on supporte le changement
        /// </summary>
        protected override Expression<Func<IDemande, object>> PropertyExpression
        {
            get
            {
                // Changes to the eco-tax amount on the vehicle are routed to this changer.
                return d => d.Bien.MontantEcotaxe;
            }
        }

        /// <summary>
        /// Completer ce qu'il faudrait changer à l'issu du changement de la valeur Pauz et que l'on peut faire pendant que l'on est entrain de changer la valeur.
        /// Par exemple changement de code postal entraine la validité de l'objet mais il faut aussi recalculer le montant de la participation
        /// </summary>
        /// <param name="result">Le résultat de l'action du changement.</param>
        /// <param name="demande">The demande.</param>
        protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande)
        {
            // A negative eco-tax (bonus) and a super-malus cannot coexist, so the super-malus is
            // cleared; zero or positive leaves it as is.
            if (demande.Bien.MontantEcotaxe < 0)
            {
                result.ChangePropertyWithNotificationIfNecessary(
                    d => d.Bien.MontantSuperMalus,
                    demande,
                    null);      
            }

            // Always called, even when nothing was cleared, so dependent amounts are recomputed on
            // every eco-tax change.
            this.PiloteBienConfigurateurModele.EcoTaxeCompleteChange(ref result, demande);
        }

        /// <summary>
        /// Surcharge de la méthode de récupération de la valeur par défaut de la propriété
        /// </summary>
        /// <param name="demande">L'objet demande source de la valeur de la propriété.</param>
        protected override double GetDefaultValue(IDemande demande)
        {
            // Reset value is zero, which counts as neither bonus nor malus in the test above.
            return 0;
        }
        #endregion
    }
}
