/*
 * Base class for business rules checked against a request. Verifie skips null or non-applicable
 * requests, asks the subclass whether the request is valid, and if it is not, records an error on
 * the request's validation metadata, or a warning when the rule was built as one. The message
 * object comes from a supplied function run against the referential at most once per instance and
 * then cached. Subclasses must implement EstValide and may override EstApplicable and
 * GetFormatArgs.
 */
using System;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Common.Logging;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services
{
    public abstract class RegleMetierBase : IRegleMetier
    {
        private readonly bool EstAvertissement;
        private readonly Func<IReferentielRepository, IErreur> FuncGetErreur;
        protected readonly ILog Logger;
        protected readonly IReferentielRepository ReferentielRepository;
        private IErreur _erreur;
        /// <summary>
        /// A separate flag, so that a null result from FuncGetErreur is also cached and the
        /// function is not called again.
        /// </summary>
        private bool IsErreurLoaded;

        /// <summary>
        /// Shorthand for a rule that records errors rather than warnings.
        /// </summary>
        protected RegleMetierBase(IReferentielRepository referentielRepository, Func<IReferentielRepository, IErreur> funcGetErreur)
            : this(referentielRepository, funcGetErreur, false)
        {
        }

        protected RegleMetierBase(IReferentielRepository referentielRepository, Func<IReferentielRepository, IErreur> funcGetErreur, bool estAvertissement)
        {
            if (referentielRepository == null)
            {
                throw new ArgumentNullException("referentielRepository");
            }
            if (funcGetErreur == null)
            {
                throw new ArgumentNullException("funcGetErreur");
            }
            ReferentielRepository = referentielRepository;
            EstAvertissement = estAvertissement;
            FuncGetErreur = funcGetErreur;
            // The logger is named after the concrete subclass, not this base class.
            Logger = LogManager.GetLogger(GetType());
        }

        private IErreur Erreur
        {
            get
            {
                if (!IsErreurLoaded)
                {
                    // Deferred until a rule first fails, so rules that always pass never query the
                    // referential for their message.
                    _erreur = FuncGetErreur(ReferentielRepository);
                    IsErreurLoaded = true;
                }
                return _erreur;
            }
        }

        public void Verifie(IDemande demande)
        {
            if (demande == null)
            {
                return;
            }
            // Applicability is checked first, so EstValide only ever sees requests the rule
            // applies to.
            if (!EstApplicable(demande))
            {
                return;
            }
            if (EstValide(demande))
            {
                return;
            }
            Logger.Trace(m => m("Le règle métier {0} n'est pas valide.", GetType().FullName));
            AddMessage(demande);
        }

        private void AddMessage(IDemande demande)
        {
            // Format arguments are computed only on failure; by default they are null.
            var arguments = GetFormatArgs(demande);
            if (!EstAvertissement)
            {
                demande.MetaDonneesValidation.AddErreur(Erreur, arguments);
                return;
            }
            demande.MetaDonneesValidation.AddAvertissement(Erreur, arguments);
        }

        /// <summary>
        /// By default a rule applies to every non-null request.
        /// </summary>
        protected virtual bool EstApplicable(IDemande demande)
        {
            return true;
        }

        protected abstract bool EstValide(IDemande demande);

        protected virtual object[] GetFormatArgs(IDemande demande)
        {
            return null;
        }
    }
}
