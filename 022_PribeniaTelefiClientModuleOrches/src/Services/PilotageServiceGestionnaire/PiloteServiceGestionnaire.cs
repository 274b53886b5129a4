/*
 * Decides which managing service a pricing request should use, and writes it onto the request
 * through a PropertyChangerResult. Every public entry point ends in MetAJourServiceGestionnaire.
 * That method asks the injected IGestionnaireServiceGestionnaire for a service, using the
 * request's user, management company code, channel origin code and contributor, then stores a
 * local copy of the returned service code. The two-argument
 * DetermineServiceGestionnaireSiNecessaire recomputes only when the contributor, the channel or
 * the management company metadata appear among the recorded changes. The saved-tariff loader and
 * the one-argument overload recompute unconditionally.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Common.Logging;
using System;
using System.Reflection;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageServiceGestionnaire
{
    [InversionOfControlComponent(ComponentLifeCycle.NotContextual, ComponentServiceType.ExternalProvided)]
    public class PiloteServiceGestionnaire
    {
        /// <summary>
        /// Lookup service queried on every recomputation; it is set once by the constructor and is
        /// never null afterwards.
        /// </summary>
        private readonly IGestionnaireServiceGestionnaire GestionnaireServiceGestionnaire;

        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public PiloteServiceGestionnaire(IGestionnaireServiceGestionnaire gestionnaireServiceGestionnaire)
        {
            if (gestionnaireServiceGestionnaire == null)
            {
                throw new ArgumentNullException("gestionnaireServiceGestionnaire");
            }
            GestionnaireServiceGestionnaire = gestionnaireServiceGestionnaire;
        }

        /// <summary>
		/// Charge le service gestionnaire si necessaire lors d'un chargement de tarif sauvegardé.
		/// </summary>
        public void ChargementServiceGestionnaireTarifSauvegarde(IDemande demande, PropertyChangerResult proprietesChangees)
        {
            // Recomputes without checking which properties changed and without null checks, so
            // both arguments must be non-null.
            MetAJourServiceGestionnaire(demande, proprietesChangees);
        }

        /// <summary>
		/// Determine le service gestionnaire à utiliser si nécessaire.
        /// </summary>
		/// <param name="demande">La demande de tarification.</param>
        public void DetermineServiceGestionnaireSiNecessaire(IDemande demande)
        {
            if (demande == null)
            {
                throw new ArgumentNullException("demande");
            }
            // A fresh PropertyChangerResult is created and then dropped, so the request is updated
            // but the record of the change is not returned to the caller;
            // DoitDeterminerSocieteGestion does not filter this call.
            MetAJourServiceGestionnaire(demande, new PropertyChangerResult());
        }

        /// <summary>
        /// Determine le service gestionnaire à utiliser si nécessaire.
        /// </summary>
		/// <param name="demande">La demande de tarification.</param>
		/// <param name="proprietesChangees">Le resultat modifié</param>
        public void DetermineServiceGestionnaireSiNecessaire(IDemande demande, PropertyChangerResult proprietesChangees)
        {
            if (demande == null)
            {
                throw new ArgumentNullException("demande");
            }
            if (proprietesChangees == null)
            {
                throw new ArgumentNullException("proprietesChangees");
            }

            // Skips the lookup when none of its inputs has changed, leaving the current service in
            // place.
            if (!DoitDeterminerSocieteGestion(proprietesChangees))
            {
                Logger.Trace(m => m("Il n'est pas nécessaire de déterminer le service de gestion à utiliser, il reste: '{0}'.",
                                    demande.MetaDonneesServiceGestionnaire.ServiceGestionnaire?.Code));

                return;
            }

            MetAJourServiceGestionnaire(demande, proprietesChangees);
        }

        protected void MetAJourServiceGestionnaire(IDemande demande, PropertyChangerResult proprietesChangees)
        {
            Logger.Trace("Il est nécessaire de déterminer de nouveau le service de gestion à utiliser");

            var serviceGestionnaire = DetermineSocieteGestion(demande);

            // The assignment goes through the PropertyChangerResult so it is recorded there; a
            // null lookup result is assigned as well, which clears the service.
            proprietesChangees.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesServiceGestionnaire.ServiceGestionnaire, demande, serviceGestionnaire);

            Logger.Debug(m => m("Le service de gestion à utiliser est '{0}'.", demande.MetaDonneesServiceGestionnaire.ServiceGestionnaire?.Code));
        }

        protected IServiceGestionnaire DetermineSocieteGestion(IDemande demande)
        {
            // The company code and the channel origin are read with ?., so a missing company or
            // channel passes null to the lookup instead of throwing; the user and the contributor
            // are passed as they are.
            var serviceGestionnaire = GestionnaireServiceGestionnaire.GetServiceGestionnaire(demande.Utilisateur,
                                                                                              demande.MetaDonneesSocieteGestion.SocieteGestion?.Code,
                                                                                              demande.Canal?.OrigineCode,
                                                                                              demande.Apporteur);

            // Only the CODESERVICE of the lookup result is kept, wrapped in a new
            // ServiceGestionnaireLocal; no result gives null.
            return serviceGestionnaire == null
                       ? null
                       : new Objects.ServiceGestionnaireLocal(serviceGestionnaire.CODESERVICE);
        }

        /// <summary>
        /// Returns true as soon as Apporteur, Canal or MetaDonneesSocieteGestion is among the
        /// recorded changes. For example, with only Canal changed, the first test fails, the second
        /// finds Canal, and control falls through to return true.
        /// </summary>
        protected bool DoitDeterminerSocieteGestion(PropertyChangerResult proprietesChangees)
        {
            if (!proprietesChangees.ContainsPropertyChange(d => d.Apporteur))
            {
                if (!proprietesChangees.ContainsPropertyChange(d => d.Canal))
                {
                    return proprietesChangees.ContainsPropertyChange(d => d.MetaDonneesSocieteGestion);
                }
            }
            return true;
        }
    }
}
