using System;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.MontageDossier.Services.GestionValidationEcrans
{
    /// <summary>
    /// Gestion de la validation pour l'écran des tiers 15.
    /// </summary>
    [InversionOfControlComponent(service: typeof(IEcranValidateur))]
    public class Tiers15Validateur : TiersBaseValidateur
    {
        #region Constructeur

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="Tiers15Validateur"/>.
        /// </summary>
        /// <param name="referentielRepository">dépôt des référentiels</param>
        /// <param name="serviceLoggerMetier">service de logs pour les pré-requis de vente</param>
        /// <param name="tiersValidateurCommun">Validateur commun à l'ensemble des tiers</param>
        /// <param name="applicationDateTime">Service de temps de l'application</param>
        public Tiers15Validateur(IReferentielRepository referentielRepository, IServiceLoggerMetier serviceLoggerMetier, TiersValidateurCommun tiersValidateurCommun, IApplicationDateTime applicationDateTime)
            : base(referentielRepository, serviceLoggerMetier, tiersValidateurCommun, applicationDateTime)
        {
        }

        #endregion

        #region Propriétés

        /// <inheritdoc />
        public override EcranValidateurType Type => EcranValidateurType.Tiers15;

        /// <summary>
        /// Permet de savoir si on doit utiliser les listes agrégées P1 et écran ou non
        /// </summary>
        protected override bool GereTiersPartie1 => true;

        /// <summary>
        /// Permet de savoir si on doit utiliser les listes agrégées P2 et écran ou non
        /// </summary>
        protected override bool GereTiersPartie2 => true;

        #endregion

        #region Methodes protected override

        /// <summary>
        /// Récupère le tiers en cours ainsi que son référentiel pour l'écran actuel validé
        /// Ainsi que la chaîne de caractère de la demande correspondant au tiers
        /// </summary>
        /// <param name="demande">Demande</param>
        /// <param name="tiers">Le tiers en cours de traitement (Tiers en fonction de l'écran courant)</param>
        /// <param name="referentielTiers">Le référentiel du tiers en cours de traitement (Tiers en fonction de l'écran courant)</param>
        /// <param name="tiersLogString">chaîne de caractère de la demande correspondant au tiers</param>
        protected override void ExtractTiersEtReferentielTiers(IDemande demande, out ITiers tiers, out IReferentielTiers referentielTiers, out string tiersLogString)
        {
            // The three out values must describe the same party: the guarantor, its reference data
            // and its log label. This screen handles both party-list parts, so this one source
            // feeds part 1 and part 2 alike. No null check is made here, so whatever Caution holds
            // is handed back to the base class as it is.
            tiers = demande.Caution;
            // ReferentielDemande is dereferenced, so it must be set before this runs, or a
            // NullReferenceException is thrown.
            referentielTiers = demande.ReferentielDemande.ReferentielCaution;
            // This is a fixed label, not derived from the property read above, so it must change
            // if the source of the party changes.
            tiersLogString = "demande.caution";
        }

        #endregion
    }
}
