/*
 * Handles the manufacturer warranty of a request, held as a nullable integer, by telling the base
 * class which property it watches and how to compute its default. The default comes from the
 * referential's warranty table, keyed by the request's market and the vehicle's brand, so it
 * depends on the brand already set; with no matching entry, the default is null.
 */
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using System.Linq.Expressions;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionBien
{
    /// <summary>
    /// Changement de la propriété "Garantie constructeur"
    /// </summary>
    [Pribenia.Telefi.Client.Infrastructure.InversionOfControl.InversionOfControlComponent(Pribenia.Telefi.Client.Infrastructure.InversionOfControl.ComponentLifeCycle.PerResolve, Pribenia.Telefi.Client.Infrastructure.InversionOfControl.ComponentServiceType.Assign, typeof(Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.IPropertyChanger))]
    public class GarantieConstructeurPropertyChanger : Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.PropertyChangerUniquePropertyBase<System.Nullable<System.Int32>>
    {
        /// <summary>
        /// Constructeur principal
        /// </summary>
        public GarantieConstructeurPropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, Pribenia.Telefi.Client.Infrastructure.Converter.ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange) { }

        /// <summary>
        /// Expression de la propriété référencée
        /// </summary>
        protected override Expression<System.Func<Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects.IDemande, System.Object>> PropertyExpression
        {
            // Points at Bien.GarantieConstructeur, the same field the vehicle-state changer
            // updates when it wipes identification data.
            get { return demande => demande.Bien.GarantieConstructeur; }
        }

        /// <summary> 
        /// Retourne la valeur par défaut associée à la propriété 
        /// </summary> 
        protected override System.Nullable<System.Int32> GetDefaultValue(IDemande demande)
        {
            // Lookup by market and brand together. A missing entry makes the default null rather
            // than raising an error.
            var garantie = ReferentielRepository.GarantiesConstructeur.Get(demande.Marche, demande.Bien.Marque);
            if (garantie != null)
            {
                return garantie.Value;
            }
            return null;
        }
    }
}
