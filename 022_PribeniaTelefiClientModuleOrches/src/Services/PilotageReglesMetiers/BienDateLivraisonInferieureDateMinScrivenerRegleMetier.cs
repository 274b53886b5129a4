using System;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageReglesMetiers
{
    /// <summary>
    /// For broker files, the delivery date must fall on or after a start date plus a configured
    /// number of days. The error is TEL_048.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Service, typeof(IRegleMetier))]
    public class BienDateLivraisonInferieureDateMinScrivenerRegleMetier : RegleMetierBase
    {
        private readonly IApplicationDateTime ApplicationDateTime;

        public BienDateLivraisonInferieureDateMinScrivenerRegleMetier(IReferentielRepository referentielRepository, IApplicationDateTime applicationDateTime)
           : base(referentielRepository, r => r.Erreurs.TEL_048)
        {
            if (applicationDateTime == null)
            {
                throw new ArgumentNullException("applicationDateTime");
            }

            this.ApplicationDateTime = applicationDateTime;
        }

        protected override bool EstApplicable(IDemande demande)
        {
            return demande.Bien.DateLivraison.HasValue;
        }

        protected override bool EstValide(IDemande demande)
        {
            // Applicable si c'est un dossier scrivener ET que la date de livraison est anterieure à la date minimum autorisée
            if (demande.EstUnDossierScrivener)
            {
                // Si pas de date de transfert, on prend la date du jour comme référence
                DateTime dateDebutCalcul = this.ApplicationDateTime.Today;

                // Uniquement en modification affaire, on peut avoir une date de transfert, qui sera la date de debut de calcul
                if (demande.Tarif.DateTransfert.HasValue)
                {
                    // Example: with a transfer date of 10 March and a parameter of 5, the earliest
                    // accepted delivery date is 15 March.
                    dateDebutCalcul = demande.Tarif.DateTransfert.Value;
                }

                // Recuperation de la date minimum autorisée.
                // -> si Livraison immédiate, chercher "DelaiLivraisonImmediateMinimumPourScrivener"
                // -> si Livraison programmée, chercher "DelaiLivraisonProgrammeeMinimumPourScrivener"
                IParametre param = null;
                // LivraisonImmediate is a plain bool, so one of the two parameters is always
                // chosen. That parameter may still be null.
                if (demande.Bien.LivraisonImmediate)
                {
                    param = ReferentielRepository.ParametreContainer.DelaiLivraisonImmediateMinimumPourScrivener;
                }
                else if (!demande.Bien.LivraisonImmediate)
                {
                    param = ReferentielRepository.ParametreContainer.DelaiLivraisonProgrammeeMinimumPourScrivener;
                }

                // Si parametre vide, pas de bloquant
                if (param == null)
                {
                    return true;
                }

                // Accepté que si date de livraison superieure ou egale a date minimum autorisée
                double nbJour;
                // If the parameter value cannot be read as a number, the code falls through to the
                // final return true, and the file is accepted.
                if (param.Value.TryCast(out nbJour))
                {
                    DateTime dateMinimumAutorisee = dateDebutCalcul.AddDays(nbJour);
                    // Both sides are cut to the date, so a delivery time earlier in the day than
                    // the start time still counts as the same day.
                    return demande.Bien.DateLivraison.Value.Date >= dateMinimumAutorisee.Date;
                }
            }

            // Accepté dans tous les autres cas
            return true;
        }

        /// <summary>
        /// This repeats the start-date and parameter logic from EstValide so that the message shows
        /// the same minimum date. Change both places together.
        /// </summary>
        protected override object[] GetFormatArgs(IDemande demande)
        {
            // Si c'est un dossier scrivener, récupération de la date min pour afficher uniquement celle ci
            if (demande.EstUnDossierScrivener)
            {
                // Si pas de date de transfert, on prend la date du jour comme référence
                DateTime dateDebutCalcul = this.ApplicationDateTime.Today;

                // Uniquement en modification affaire, on peut avoir une date de transfert, qui sera la date de debut de calcul
                if (demande.Tarif.DateTransfert.HasValue)
                {
                    dateDebutCalcul = demande.Tarif.DateTransfert.Value;
                }

                // Recuperation de la date minimum autorisée.
                // -> si Livraison immédiate, chercher "DelaiLivraisonImmediateMinimumPourScrivener"
                // -> si Livraison programmée, chercher "DelaiLivraisonProgrammeeMinimumPourScrivener"
                IParametre param = null;
                if (demande.Bien.LivraisonImmediate)
                {
                    param = ReferentielRepository.ParametreContainer.DelaiLivraisonImmediateMinimumPourScrivener;
                }
                else if (!demande.Bien.LivraisonImmediate)
                {
                    param = ReferentielRepository.ParametreContainer.DelaiLivraisonProgrammeeMinimumPourScrivener;
                }

                // Si parametre vide, pas de bloquant
                if (param == null)
                {
                    // With no parameter, the message gets the base arguments instead of a date.
                    return base.GetFormatArgs(demande);
                }

                // Retourne la date de debut de calcul + delais
                double nbJour;
                if (param.Value.TryCast(out nbJour))
                {
                    DateTime dateMinimumAutorisee = dateDebutCalcul.AddDays(nbJour);
                    // ToShortDateString uses the current culture, so the date format in the
                    // message follows the user's regional settings.
                    return new object[] { dateMinimumAutorisee.ToShortDateString() };
                }
            }

            return base.GetFormatArgs(demande);
        }
    }
}
