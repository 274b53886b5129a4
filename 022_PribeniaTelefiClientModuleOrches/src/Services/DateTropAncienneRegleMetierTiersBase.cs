using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using System;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services
{
    /// <summary>
    /// Classe de base pour les règles métier vérifiant que la date retournée par <see cref="GetDate"/> 
    /// n'est pas "ancienne", c'est à dire qu'elle n'est pas éloignée de X ans ou plus de la date de référence, 
    /// avec X = 100
    /// </summary>
    public abstract class DateTropAncienneRegleMetierTiersBase : RegleMetierTiersBase
    {
        #region Properties

        /// <summary>
        /// Clock used by the default GetDateDeReference; the same role as in the non-party base,
        /// but per party.
        /// </summary>
        private readonly IApplicationDateTime ApplicationDateTime;

        #endregion

        #region Infra

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="DateTropAncienneRegleMetierTiersBase"/>
        /// </summary>
        /// <param name="referentielRepository">Le <see cref="IReferentielRepository"/></param>
        /// <param name="applicationDateTime">Le <see cref="IApplicationDateTime"/></param>
        /// <exception cref="ArgumentNullException">Si l'un des paramètres est null</exception>
        protected DateTropAncienneRegleMetierTiersBase(IReferentielRepository referentielRepository, IApplicationDateTime applicationDateTime)
            : base(referentielRepository)
        {
            // Checked at construction because the field is only used later, when a party's date of
            // reference is computed.
            if (applicationDateTime is null)
            {
                throw new ArgumentNullException(nameof(applicationDateTime));
            }

            ApplicationDateTime = applicationDateTime;
        }

        #endregion

        #region Méthodes abstraites

        /// <summary>
        /// Surchargez cette méthode pour retourner la date à tester, en fonction du rôle du tiers testé et du tiers concerné.
        /// </summary>
        /// <param name="demande">La demande d'acte</param>
        /// <param name="roleTiers">Le rôle du Tiers</param>
        /// <param name="tiers">Le tiers testé</param>
        /// <returns>La date à tester, ou null</returns>
        protected abstract DateTime? GetDate(IDemande demande, IRoleTiers roleTiers, ITiers tiers);

        #endregion

        #region methodes presentes dans cette version

        /// <inheritdoc cref="RegleMetierTiersBase.EstApplicable(IDemande, IRoleTiers, ITiers)" />
        protected sealed override bool EstApplicable(IDemande demande, IRoleTiers roleTiers, ITiers tiers)
        {
            // Applicability is decided per party and role: a party for which GetDate yields null
            // is skipped rather than reported as failing.
            return GetDate(demande, roleTiers, tiers).HasValue;
        }

        /// <inheritdoc cref="RegleMetierTiersBase.EstValide(IDemande, IRoleTiers, ITiers)" />
        protected sealed override bool EstValide(IDemande demande, IRoleTiers roleTiers, ITiers tiers)
        {
            int nbAnnees = 0;
            // Difference in years between the party's date and its reference, narrowed to int; the
            // TryCast result is ignored and only nbAnnees is tested. GetDate is evaluated again
            // here, so it must give the same answer for the same arguments as in EstApplicable.
            _ = (GetDate(demande, roleTiers, tiers).GetValueOrDefault()
                .DifferenceFrom(GetDateDeReference(demande, roleTiers, tiers), DateInterval.Year))
                    .TryCast(out nbAnnees);
            // Exclusive bound: 99 years is valid, 100 years or more is not (a party's birth,
            // housing, job or bank date).
            return nbAnnees < 100;
        }

        /// <summary>
        /// Retourne la date par rapport à laquelle on compte X ans.
        /// Par défaut, retourne <see cref="IApplicationDateTime.Today"/>
        /// A surcharger pour choisir une autre date
        /// </summary>
        /// <param name="demande">La demande d'acte.</param>
        /// <param name="roleTiers">Le rôle du tiers.</param>
        /// <param name="tiers">Le tiers.</param>
        /// <returns>La date de référence.</returns>
        protected virtual DateTime GetDateDeReference(IDemande demande, IRoleTiers roleTiers, ITiers tiers)
        {
            // Overrides can pick a reference per party and role, for example a date taken from the
            // request instead of today.
            return ApplicationDateTime.Today;
        }

        #endregion
    }
}
