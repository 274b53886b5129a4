using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;

using Pribenia.Telefi.Bo.Biens;
using Pribenia.Telefi.Client.Infrastructure.Expressions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageBien;

using Common.Logging;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged
{
    /// <summary>
    /// Dispatcher that routes each changed property of a request to the single property changer
    /// registered for that property expression.
    /// </summary>
    [InversionOfControlComponent]
    public class PilotePropertiesChanged
    {
        private static readonly ILog Logger = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Keyed by property expression; each expression a changer reports is mapped to that
        /// changer, so one changer can own several properties.
        /// </summary>
        private readonly ExpressionPropertyMultiTypeContainer<IPropertyChanger> PropertyChangerContainer =
            new ExpressionPropertyMultiTypeContainer<IPropertyChanger>();

        /// <summary>
        /// Le constructeur attend tous les services Inversion de contrôle implémentant l'interface <see cref="IPropertyChanger" />.
        /// </summary>
        /// <param name="propertyChangers">Services notificateurs de changement de propriétés du serveur.</param>
        public PilotePropertiesChanged(ICollection<IPropertyChanger> propertyChangers)
        {
            if (propertyChangers == null)
            {
                throw new ArgumentNullException("propertyChangers");
            }

            // Null entries in the injected collection are skipped rather than rejected, so one bad
            // registration does not stop the others.
            foreach (IPropertyChanger propertyChanger in propertyChangers)
            {
                if (propertyChanger == null)
                {
                    continue;
                }

                foreach (Expression<Func<IDemande, object>> propertyExpression in
                    propertyChanger.GetSupportedPropertiesExpression())
                {
                    // If two changers report the same expression, which one wins depends on how
                    // the container handles duplicate keys.
                    PropertyChangerContainer.Add(propertyExpression, propertyChanger);
                }
            }
        }

        /// <summary>
        /// Mise à jour de la demande avec les données issue de la PréSaisie.
        /// </summary>
        /// <param name="demande">Demande à mettre à jour.</param>
        /// <param name="demandeDataPourPreSaisie">Données pour initialiser la demande.</param>
        /// <param name="referentielRepository">Source de données du référentiel.</param>
        /// <param name="piloteBienConfigurateurModele">Service centralisant la logique du pilote de bien.</param>
        public void InitialisationAvecDataPreSaisie(IDemande demande, IDemandeDataPourPreSaisie demandeDataPourPreSaisie, IReferentielRepository referentielRepository, PiloteBienConfigurateurModele piloteBienConfigurateurModele)
        {
            // No pre-entered data means the request is left untouched and no notification is sent.
            if (demandeDataPourPreSaisie == null)
            {
                return;
            }

            Logger.Trace(m => m("Il y a des informations pré-saisie: initialisation de la demande avec ces informations.s"));

            // All pre-entered values are collected first and pushed in one batch at the end, so
            // each changer runs through the normal dispatch path.
            var propertyChange = new PropertyChangerInput();

            //informations contractant
            if (demandeDataPourPreSaisie.TypeContractant != null)
            {
                // Only the code is sent; the matching changer is expected to resolve the full
                // object.
                propertyChange.AddPropertyChange(d => d.Contractant.TypeContractant.Code, demandeDataPourPreSaisie.TypeContractant.Code);
            }

            // Name fields are queued even when null, so a null pre-entered value is still
            // dispatched as a change.
            propertyChange.AddPropertyChange(d => d.Contractant.Nom, demandeDataPourPreSaisie.ContractantNom);
            propertyChange.AddPropertyChange(d => d.Contractant.Prenom, demandeDataPourPreSaisie.ContractantPrenom);
            propertyChange.AddPropertyChange(d => d.Contractant.RaisonSociale, demandeDataPourPreSaisie.ContractantRaisonSociale);
            
            if (demandeDataPourPreSaisie.ContractantCivilite != null)
            {
                propertyChange.AddPropertyChange(d => d.Contractant.Civilite.Code, demandeDataPourPreSaisie.ContractantCivilite.Code);
            }

            // Informations bien

            //La pré saisie a déjà le résulat de matching du bien
            if (demandeDataPourPreSaisie.RechercheBienResultat != null)
            {
                IRechercheBienResultat bienEvent = demandeDataPourPreSaisie.RechercheBienResultat;

                // Defaults to an empty string when the matched asset carries no motor vehicle
                // reference.
                string immat = string.Empty;
                if (bienEvent.BienVehiculeMotoriseReference != null)
                {
                    // Direct cast: a reference that is not a Bien throws InvalidCastException
                    // here.
                    immat = ((Bien)bienEvent.BienVehiculeMotoriseReference).NumeroImmat;
                }

                // Passed by ref so the asset pilot can add its own property changes to the same
                // batch.
                piloteBienConfigurateurModele.InitialiseBien(bienEvent, immat, ref propertyChange);
            }

            if (demandeDataPourPreSaisie.Conseiller != null)
            {
                // Set directly on the request instead of through a changer, so no changer reacts
                // to the advisor.
                demande.Conseiller = demandeDataPourPreSaisie.Conseiller;
            }

            // On pousse les informations issues de la preSaisie
            NotifyPropertiesChange(demande, propertyChange);
        }

        /// <summary>
        /// Notification aux modules serveurs qu'un changement de propriétés a eu lieu côté client.
        /// A chaque propriété modifiée correspond un responsable qui veille au changement associé.
        /// </summary>
        /// <param name="demande">Demande en cours qu'on cherche à modifier.</param>
        /// <param name="propertyChangerInput">Conteneur des propriétés modifiées par l'ihm et leurs valeurs respectives.</param>
        /// <returns></returns>
        public PropertyChangerResult NotifyPropertiesChange(IDemande demande, PropertyChangerInput propertyChangerInput)
        {
            Logger.Trace(m => m("Notification de changement de propriétés"));

            var result = new PropertyChangerResult();

            if (result == null)
            {
                return result;
            }

            // Changes are applied in the order they were added to the input, and all share one
            // result object.
            foreach (var couple in propertyChangerInput.EnumeratePropertyChange())
            {
                Expression<Func<IDemande, object>> propertyExpression = couple.Key;
                object value = couple.Value;

                Logger.Trace(m => m("Notification de changement de propriété: propriété='{0}' / Value='{1}'", propertyExpression, value ?? "<null>"));

                IPropertyChanger propertyChanger;
                // Properties with no registered changer are logged and skipped, never treated as
                // errors.
                if (PropertyChangerContainer.TryGetValue(propertyExpression, out propertyChanger))
                {
                    Logger.Trace(m => m("Le {0} '{1}' est associé à la propriété '{2}'", typeof(IPropertyChanger).Name, propertyChanger.GetType().Name, propertyExpression));
                    propertyChanger.TryChanging(demande, propertyExpression, value, ref result);
                }
                else
                {
                    Logger.Trace(m => m("Aucun {0} associé à la propriété '{1}'", typeof(IPropertyChanger).Name, propertyExpression));
                }
            }

            return result;
        }

        /// <summary>
        /// Notification aux modules serveurs qu'un changement de propriété a eu lieu côté client.
        /// A chaque propriété modifiée correspond un responsable qui veille au changement associé.
        /// </summary>
        /// <param name="demande">Demande en cours qu'on cherche à modifier</param>
        /// <param name="expression">Propriété de la demande modifiée par l'IHM.</param>
        /// <param name="value">Valeur modifiée.</param>
        /// <returns></returns>
        /// <exception cref="BusinessException"></exception>
        public PropertyChangerResult NotifyPropertyChange(IDemande demande, Expression<Func<IDemande, object>> expression, object value)
        {
            Logger.Trace(m => m("Notification de changement de propriété: propriété='{0}' / Value='{1}'", expression, value ?? "<null>"));

            var result = new PropertyChangerResult();

            IPropertyChanger propertyChanger;
            // Unlike the batch version, a single unhandled property yields an empty result instead
            // of an exception.
            if (PropertyChangerContainer.TryGetValue(expression, out propertyChanger))
            {
                Logger.Trace(m => m("Le {0} '{1}' est associé à la propriété '{2}'", typeof(IPropertyChanger).Name, propertyChanger.GetType().Name, expression));
                propertyChanger.TryChanging(demande, expression, value, ref result);
                return result;
            }
            else
            {
                Logger.Trace(m => m("Aucun {0} associé à la propriété '{1}'", typeof(IPropertyChanger).Name, expression));
            }

            return result;
        }
    }
}
