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
    /// For broker files with immediate delivery, the delivery date must be exactly the reference
    /// delivery date plus the configured delay. The error is TEL_062.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Service, typeof(IRegleMetier))]
    public class BienDateLivraisonEgaleDateMinScrivenerLivraisonImmediate : RegleMetierBase
    {
        private readonly IApplicationDateTime ApplicationDateTime;

        public BienDateLivraisonEgaleDateMinScrivenerLivraisonImmediate(IReferentielRepository referentielRepository, IApplicationDateTime applicationDateTime)
           : base(referentielRepository, r => r.Erreurs.TEL_062)
        {
            if (applicationDateTime == null)
            {
                throw new ArgumentNullException("applicationDateTime");
            }

            this.ApplicationDateTime = applicationDateTime;
        }

        /// <summary>
        /// Scheduled delivery is never checked by this rule, because it requires
        /// LivraisonImmediate.
        /// </summary>
        protected override bool EstApplicable(IDemande demande)
        {
            // Applicable si la date de livraison a été renseignée ET que le bien est en livraison immediate
            return demande.Bien.DateLivraison.HasValue && demande.Bien.LivraisonImmediate;
        }

        protected override bool EstValide(IDemande demande)
        {
            // Applicable si c'est un dossier scrivener ET que la date de livraison est différente de la date minimum autorisée
            if (demande.EstUnDossierScrivener)
            {
                // Recuperation de la date minimum autorisée.
                // -> si Livraison immédiate, chercher "DelaiLivraisonImmediateMinimumPourScrivener"
                //    (Ne pas prendre en compte le lieu de livraison car le scrivener ne peut pas avoir accès à ces infos)
                // -> si Livraison programmée, il n'y a pas de controle sur une date de livraison programmée pour les scriveners
                IParametre param = null;
                // EstApplicable has already required immediate delivery, so this branch is always
                // taken here.
                if (demande.Bien.LivraisonImmediate)
                {
                    param = ReferentielRepository.ParametreContainer.DelaiLivraisonImmediateMinimumPourScrivener;
                }

                // Si parametre vide, pas de bloquant
                if (param == null)
                {
                    return true;
                }

                // If the parameter value is not a number, the code falls through to return true,
                // and the file is accepted.
                double nbJour;
                if (param.Value.TryCast(out nbJour))
                {
                    // The match is exact, including the time part. Example: a reference date of 1
                    // June and 2 days gives only 3 June as valid.
                    DateTime dateMinimumAutorisee = demande.Bien.DateReferenceLivraison.AddDays(nbJour);
                    // A later date also fails, not just an earlier one.
                    return demande.Bien.DateLivraison.Value == dateMinimumAutorisee;
                }
            }

            return true;
        }

        /// <summary>
        /// The date in the message is computed from today or the transfer date, not from the
        /// reference delivery date that EstValide uses.
        /// </summary>
        protected override object[] GetFormatArgs(IDemande demande)
        {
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
                //    (Ne pas prendre en compte le lieu de livraison car le scrivener ne peut pas avoir accès à ces infos)
                IParametre param = null;
                if (demande.Bien.LivraisonImmediate)
                {
                    param = ReferentielRepository.ParametreContainer.DelaiLivraisonImmediateMinimumPourScrivener;
                }

                // Si parametre vide, pas de bloquant
                if (param == null)
                {
                    return base.GetFormatArgs(demande);
                }

                // Retourne la date de debut de calcul + delais
                double nbJour;
                if (param.Value.TryCast(out nbJour))
                {
                    DateTime dateMinimumAutorisee = dateDebutCalcul.AddDays(nbJour);
                    return new object[] { dateMinimumAutorisee.ToShortDateString() };
                }
            }

            return base.GetFormatArgs(demande);
        }
    }
}
