/*
 * Converts between a party's professional-situation start date and a seniority made of whole years
 * plus leftover months, both measured against the application's current date. Role checks on
 * `_referentielRepository.RolesTiers` pick which party of the demande is read and written: the
 * contractant, the co-contractant or the caution. Two public methods run the date-to-seniority
 * direction: one records changes through a `PropertyChangerResult`, the other assigns them
 * directly. Both delegate to the private `CalculAnneesMois(ref, ref, date)`.
 * `CalculDateDebutSituationPro` runs the reverse direction by subtracting the seniority from
 * today.
 */
using System;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Infrastructure.Extensions;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs
{
    /// <summary>
    /// Calculateur d'anciennetés
    /// </summary>
    [InversionOfControlComponent(life: ComponentLifeCycle.Singleton)]
    public class AncienneteCalculateur
    {
        /// <summary>
        /// Supplies "today" for every calculation here, so both directions share the same reference
        /// date.
        /// </summary>
        private readonly IApplicationDateTime _applicationDateTime;
        private readonly IReferentielRepository _referentielRepository;

        /// <summary>
        /// Instancie une instance de <see cref="AncienneteCalculateur"/>
        /// </summary>
        /// <param name="referentielRepository"/>
        /// <param name="applicationDateTime"/>
        public AncienneteCalculateur(IReferentielRepository referentielRepository, IApplicationDateTime applicationDateTime)
        {
            // Fails at construction, so later role checks and date reads never meet a null
            // dependency.
            if(referentielRepository == null)
                throw new ArgumentNullException("referentielRepository");

            if(applicationDateTime == null)
                throw new ArgumentNullException("applicationDateTime");

            _referentielRepository = referentielRepository;
            _applicationDateTime = applicationDateTime;
        }

        /// <summary>
        /// Methode qui permet le calcul des années/mois à partir de la date de début de situation pro
        /// </summary>
        /// <param name="demande">demande</param>
        /// <param name="roleTiers">roleTiers</param>
        public void CalculAnneesMois(ref PropertyChangerResult result, IDemande demande, IRoleTiers roleTiers)
        {
            int annees = 0;
            int mois = 0;

            // A role that matches but has no start date does not return, so the later role checks
            // are still evaluated for the same roleTiers.
            if (_referentielRepository.RolesTiers.EstContractant(roleTiers))
            {
                if (demande.Contractant.DateDebutSituationPro.HasValue)
                {
                    // The years and months are computed from the start date, and the two results
                    // come back through the locals passed by reference.
                    CalculAnneesMois(ref annees, ref mois, demande.Contractant.DateDebutSituationPro.Value);

                    // Writes go through result, which is passed by ref, instead of being assigned
                    // to the demande directly.
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Contractant.AnneeAnciennete, demande, annees);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Contractant.MoisAnciennete, demande, mois);
                    // Returning here stops the co-contractant and caution checks once the
                    // contractant has been updated.
                    return;
                }
            }
            if (_referentielRepository.RolesTiers.EstCoContractant(roleTiers))
            {
                if (demande.CoContractant.DateDebutSituationPro.HasValue)
                {
                    CalculAnneesMois(ref annees, ref mois, demande.CoContractant.DateDebutSituationPro.Value);

                    result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.AnneeAnciennete, demande, annees);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.MoisAnciennete, demande, mois);
                    return;
                }
            }
            // In the last branch, no values are written when the caution has no start date.
            if (_referentielRepository.RolesTiers.EstCaution(roleTiers))
            {
                if (demande.Caution.DateDebutSituationPro.HasValue)
                {
                    CalculAnneesMois(ref annees, ref mois, demande.Caution.DateDebutSituationPro.Value);

                    result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.AnneeAnciennete, demande, annees);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.MoisAnciennete, demande, mois);
                }
            }
        }

        /// <summary>
        /// Same role selection and fall-through as the overload above, but it assigns the
        /// properties directly instead of recording them in a `PropertyChangerResult`.
        /// </summary>
        public void CalculAnneesMois(IDemande demande, IRoleTiers roleTiers)
        {
            int annees = 0;
            int mois = 0;

            if (_referentielRepository.RolesTiers.EstContractant(roleTiers))
            {
                if (demande.Contractant.DateDebutSituationPro.HasValue)
                {
                    CalculAnneesMois(ref annees, ref mois, demande.Contractant.DateDebutSituationPro.Value);

                    demande.Contractant.AnneeAnciennete = annees;
                    demande.Contractant.MoisAnciennete = mois;
                    return;
                }
            }
            if (_referentielRepository.RolesTiers.EstCoContractant(roleTiers))
            {
                if (demande.CoContractant.DateDebutSituationPro.HasValue)
                {
                    CalculAnneesMois(ref annees, ref mois, demande.CoContractant.DateDebutSituationPro.Value);

                    demande.CoContractant.AnneeAnciennete = annees;
                    demande.CoContractant.MoisAnciennete = mois;
                    return;
                }
            }
            if (_referentielRepository.RolesTiers.EstCaution(roleTiers))
            {
                if (demande.Caution.DateDebutSituationPro.HasValue)
                {
                    CalculAnneesMois(ref annees, ref mois, demande.Caution.DateDebutSituationPro.Value);

                    demande.Caution.AnneeAnciennete = annees;
                    demande.Caution.MoisAnciennete = mois;
                }
            }
        }

        /// <summary>
        /// Méthode qui permet le calcul de la date de début de situation pro à partir des années/mois
        /// </summary>
        /// <param name="demande">demande</param>
        /// <param name="roleTiers">roleTiers</param>
        public void CalculDateDebutSituationPro(ref PropertyChangerResult result, IDemande demande, IRoleTiers roleTiers)
        {
            // The date starts at today and is moved backwards; a missing month or year value
            // simply skips that step. Example: today 2024-03-10, 5 months and 3 years gives
            // 2023-10-10, then 2020-10-10.
            DateTime dateDebutSituationPro = _applicationDateTime.Today;

            if (_referentielRepository.RolesTiers.EstContractant(roleTiers))
            {
                // Months are subtracted before years, and `AddMonths` clamps to the end of a
                // shorter month, so this order can affect the resulting day.
                if (demande.Contractant.MoisAnciennete.HasValue)
                    dateDebutSituationPro = dateDebutSituationPro.AddMonths(-1 * demande.Contractant.MoisAnciennete.Value);

                if (demande.Contractant.AnneeAnciennete.HasValue)
                    dateDebutSituationPro = dateDebutSituationPro.AddYears(-1 * demande.Contractant.AnneeAnciennete.Value);

                // When the computed date still equals today, nothing is recorded. This covers both
                // values missing and both values zero, so a zero seniority never writes today as
                // the start date.
                if (dateDebutSituationPro != _applicationDateTime.Today)
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Contractant.DateDebutSituationPro, demande, dateDebutSituationPro);

                // Unlike the forward methods, a matched role always returns here, whether or not a
                // date was written.
                return;
            }

            if (_referentielRepository.RolesTiers.EstCoContractant(roleTiers))
            {
                if (demande.CoContractant.MoisAnciennete.HasValue)
                    dateDebutSituationPro = dateDebutSituationPro.AddMonths(-1 * demande.CoContractant.MoisAnciennete.Value);

                if (demande.CoContractant.AnneeAnciennete.HasValue)
                    dateDebutSituationPro = dateDebutSituationPro.AddYears(-1 * demande.CoContractant.AnneeAnciennete.Value);

                if (dateDebutSituationPro != _applicationDateTime.Today)
                    result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.DateDebutSituationPro, demande, dateDebutSituationPro);

                return;
            }

            if (_referentielRepository.RolesTiers.EstCaution(roleTiers))
            {
                if (demande.Caution.MoisAnciennete.HasValue)
                    dateDebutSituationPro = dateDebutSituationPro.AddMonths(-1 * demande.Caution.MoisAnciennete.Value);

                if (demande.Caution.AnneeAnciennete.HasValue)
                    dateDebutSituationPro = dateDebutSituationPro.AddYears(-1 * demande.Caution.AnneeAnciennete.Value);

                if (dateDebutSituationPro != _applicationDateTime.Today)
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.DateDebutSituationPro, demande, dateDebutSituationPro);

                return;
            }
        }
        #region Méthodes privées

        /// <summary>
        /// Methode qui calcul le nombre d'années et le nombre de mois à partir d'une date
        /// </summary>
        /// <param name="annees">annees</param>
        /// <param name="mois">mois</param>
        /// <param name="date">date</param>
        private void CalculAnneesMois(ref int annees, ref int mois, DateTime date)
        {
            // The raw year count from `DifferenceFrom` is checked against the exact day below.
            // Example: date 2020-09-15, today 2024-03-10. If `DifferenceFrom` returns 4, then
            // today minus 4 years is 2020-03-10, which is before 2020-09-15, so annees becomes 3.
            annees = (int) date.DifferenceFrom (_applicationDateTime.Today, DateInterval.Year );

            // on vérifie si le nombre d'année calculé "annees" correspond à la date "date" pris en paramétre
            if (annees > 0)
            {
                // Going back annees years from today lands before the start date, so the
                // anniversary has not been reached yet. The count is lowered by one, and this
                // correction is applied only once.
                if ((_applicationDateTime.Today.AddYears(-annees)) < date)
                    annees--;
            }

            // on calcul le mois maintenant
            // on  ajoute d'abord le nombre d'annéees sur la date car sinon cette méthode calcul le nombre
            // total de mois entre la date de situation pro et aujourd'hui
            mois = (int) date.AddYears(annees).DifferenceFrom (_applicationDateTime.Today, DateInterval.Month );

            // on vérifie si le nombre de mois calculé "mois" correspond à la date "date" pris en paramétre
            if (mois > 0)
            {
                // Same one-step correction for the months. Continuing the example: if the raw
                // month count from 2023-09-15 is 6, then today minus 3 years and 6 months is
                // 2020-09-10, which is before 2020-09-15, so mois becomes 5. Counts of zero or
                // below are left unchanged.
                if ((_applicationDateTime.Today.AddYears(-annees).AddMonths(-mois)) < date)
                    mois--;
            }
        }
        #endregion
    }
}
