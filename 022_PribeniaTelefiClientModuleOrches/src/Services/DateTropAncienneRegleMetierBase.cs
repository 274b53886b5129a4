using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using System;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services
{
    /// <summary>
    /// Classe de base pour les règles métier vérifiant que la date retournée par <see cref="GetDate"/> 
    /// n'est pas "ancienne", c'est à dire qu'elle n'est pas éloignée de X jours ou plus de la date de référence, 
    /// avec X = 100.
    /// </summary>
    public abstract class DateTropAncienneRegleMetierBase : RegleMetierBase
    {
        #region Properties

        /// <summary>
        /// Reference source for the default date of reference; kept so subclasses need not reach
        /// for the clock themselves.
        /// </summary>
        private readonly IApplicationDateTime ApplicationDateTime;

        #endregion

        #region Infra

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="DateTropAncienneRegleMetierBase"/>
        /// </summary>
        /// <param name="referentielRepository"><see cref="IReferentielRepository"/></param>
        /// <param name="applicationDateTime"><see cref="IApplicationDateTime"/></param>
        /// <param name="funcGetErreur">La fonction retournant l'erreur de la règle</param>
        /// <exception cref="ArgumentNullException">Si un des paramètres est null</exception>
        protected DateTropAncienneRegleMetierBase(
            IReferentielRepository referentielRepository,
            IApplicationDateTime applicationDateTime,
            Func<IReferentielRepository, IErreur> funcGetErreur)
            : base(referentielRepository, funcGetErreur)
        {
            // Checked here because the field is only read later, inside GetDateDeReference, where
            // a null would fail far from its cause.
            if (applicationDateTime is null)
            {
                throw new ArgumentNullException(nameof(applicationDateTime));
            }

            ApplicationDateTime = applicationDateTime;
        }

        #endregion

        #region Méthodes abstraites

        /// <summary>
        /// Surchargez cette méthode pour retourner la date à tester. 
        /// </summary>
        /// <param name="demande">la demande d'acte</param>
        /// <returns>La date à tester, ou null.</returns>
        protected abstract DateTime? GetDate(IDemande demande);

        #endregion

        #region methodes presentes dans cette version

        /// <inheritdoc cref="RegleMetierBase.EstApplicable(IDemande)"/>
        protected sealed override bool EstApplicable(IDemande demande)
        {
            // A rule with no date to test is simply not applicable, so GetDate returning null
            // skips the rule rather than failing it.
            return GetDate(demande).HasValue;
        }

        /// <inheritdoc cref="RegleMetierBase.EstValide(IDemande)"/>
        protected sealed override bool EstValide(IDemande demande)
        {
            int nbJours = 0;
            // The day count between the tested date and the reference is narrowed to int; the
            // boolean result of TryCast is discarded and nbJours is what is compared.
            _ = (GetDate(demande).GetValueOrDefault()
                .DifferenceFrom(GetDateDeReference(demande), DateInterval.Day))
                    .TryCast(out nbJours);
            // The limit is exclusive: 99 days passes, 100 days fails, matching "100 days or more"
            // in the class summary.
            return nbJours < 100;
        }

        /// <summary>
        /// Retourne la date par rapport à laquelle on compte X jours.
        /// Par défaut, retourne <see cref="IApplicationDateTime.Today"/>
        /// A surcharger pour choisir une autre date
        /// </summary>
        /// <param name="demande">la demande d'acte</param>
        /// <returns>La date de référence.</returns>
        protected virtual DateTime GetDateDeReference(IDemande demande)
        {
            // Overriding this changes the reference for EstValide only; applicability still
            // depends on GetDate alone.
            return ApplicationDateTime.Today;
        }

        #endregion
    }
}
