/*
 * Wraps three production-assignment calls on the business service, each with its own failure
 * policy. DeterminerAffectationProductionApi logs and returns an empty AffectationApi.
 * CalculerAffectationProduction logs and rethrows the original exception.
 * SauvegarderLogsCalculAffectationProduction logs and throws a new plain Exception whose message
 * embeds the original's text.
 */
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Bo.ReseauCommercial;
using Pribenia.Telefi.Common.Exceptions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Common.Logging;
using System;
using System.Reflection;
using Pribenia.Telefi.Bo.ReseauCommercial.PilotageSocieteGestion;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Services
{
    [InversionOfControlComponent(
        ComponentLifeCycle.PerRequest,
        ComponentServiceType.LocalOnlyService
    )]
    public class GestionnaireServiceMetier : IGestionnaireServiceMetier
    {
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IServiceMetierTelefi _serviceMetierTelefi;

        public GestionnaireServiceMetier(IServiceMetierTelefi serviceMetierTelefi)
        {
            // A null service is rejected at construction, so every method can call it without a
            // check.
            _serviceMetierTelefi = serviceMetierTelefi ?? throw new System.ArgumentNullException(nameof(serviceMetierTelefi));
        }

        public AffectationApi DeterminerAffectationProductionApi(Utilisateur utilisateur, string codeApporteur, bool estVehiculeNeuf, string codeMarque)
        {
            try
            {
                return _serviceMetierTelefi.DeterminerAffectationProductionApi(utilisateur, codeApporteur, estVehiculeNeuf, codeMarque);
            }
            catch (Exception e)
            {
                Logger.Error(m => m("Impossible d'acceder au service de recherche d'affectation de production", e.Message), e);
                // On failure, a default-constructed AffectationApi comes back instead of an
                // exception, so callers must tell failure apart from a real answer by its content.
                return new AffectationApi();
            }
        }

        public CalculerAffectationProductionResponse CalculerAffectationProduction(Utilisateur utilisateur, string codeApporteur, string codeMarque, string qualiteBien)
        {
            try
            {
                return _serviceMetierTelefi.CalculerAffectationProduction(utilisateur, codeApporteur, codeMarque, qualiteBien);
            }
            catch (ExceptionMetier e)
            {
                // Business exceptions are caught first so that the general catch below does not
                // take them; both paths log and rethrow.
                Logger.Error(m => m("Exception metier", e.Message), e);
                // throw; keeps the original exception and its stack trace for the caller.
                throw;
            }
            catch (Exception e)
            {
                Logger.Error(m => m("Impossible d'acceder au service de recherche d'affectation de production", e.Message), e);
                throw;
            }
        }

        public void SauvegarderLogsCalculAffectationProduction(
            Utilisateur utilisateur, AffectationApiLog affectationApiLog)
        {
            try
            {
                _serviceMetierTelefi.SauvegarderLogsCalculAffectationProduction(utilisateur, affectationApiLog);
            }
            catch(Exception e)
            {
                Logger.Error(m => m("Impossible d'acceder au service de recherche d'affectation de production", e.Message), e);
                // The original exception's text goes only into the message, not into
                // InnerException, so callers catching by type see only a plain Exception.
                throw new Exception(
                    $"Impossible de sauvegarder l'affectation de production {e}");
            }
        }
    }
}
