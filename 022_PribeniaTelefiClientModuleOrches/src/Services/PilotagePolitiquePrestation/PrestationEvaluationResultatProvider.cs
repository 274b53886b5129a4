/*
 * Validates a referentiel repository and an application clock once at construction. On each call
 * it builds a new PrestationEvaluateur from them and returns that evaluator's
 * PrestationEvaluationResultat. One family of overloads evaluates a main prestation state alone;
 * the other evaluates a main state together with one of its optional states. The overloads without
 * a context pass a default PrestationEvaluationContext, in which every switch is false.
 */
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using System;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrestation
{
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.StateFull)]
    public class PrestationEvaluationResultatProvider
    {
        private readonly IReferentielRepository ReferentielRepository;
        private readonly IApplicationDateTime ApplicationDateTime;

        public PrestationEvaluationResultatProvider(IReferentielRepository referentielRepository, IApplicationDateTime applicationDateTime)
        {
            // Null dependencies are rejected here, so every evaluator built later receives both of
            // them.
            if (referentielRepository == null)
            {
                throw new ArgumentNullException("referentielRepository");
            }

            if (applicationDateTime == null)
            {
                throw new ArgumentNullException("applicationDateTime");
            }

            ReferentielRepository = referentielRepository;
            ApplicationDateTime = applicationDateTime;
        }

        /// <summary>
        /// Evaluates an optional state in the context of its main state, using the default context.
        /// PrestationMontantCalculateur calls this overload for each selected optional state.
        /// </summary>
        public PrestationEvaluationResultat GetEvaluationResultat(IPrestationEtat prestationEtat, IPrestationEtat prestationOptionnelleEtat, IDemande demande)
        {
            return GetEvaluationResultat(prestationEtat, prestationOptionnelleEtat, demande, new PrestationEvaluationContext());
        }

        public PrestationEvaluationResultat GetEvaluationResultat(IPrestationEtat prestationEtat, IPrestationEtat prestationOptionnelleEtat, IDemande demande, PrestationEvaluationContext evaluationContext)
        {
            // A new evaluator is built on every call, so nothing the evaluator holds carries over
            // from one evaluation to the next.
            var prestationEvaluator = new PrestationEvaluateur(ReferentielRepository, ApplicationDateTime);

            return prestationEvaluator.Evalue(prestationEtat, prestationOptionnelleEtat, demande, evaluationContext);
        }

        /// <summary>
        /// Evaluates a main state alone, using the default context.
        /// </summary>
        public PrestationEvaluationResultat GetEvaluationResultat(IPrestationEtat prestationEtat, IDemande demande)
        {
            return GetEvaluationResultat(prestationEtat, demande, new PrestationEvaluationContext());
        }

        public PrestationEvaluationResultat GetEvaluationResultat(IPrestationEtat prestationEtat, IDemande demande, PrestationEvaluationContext evaluationContext)
        {
            var prestationEvaluator = new PrestationEvaluateur(ReferentielRepository, ApplicationDateTime);

            return prestationEvaluator.Evalue(prestationEtat, demande, evaluationContext);
        }
    }
}
