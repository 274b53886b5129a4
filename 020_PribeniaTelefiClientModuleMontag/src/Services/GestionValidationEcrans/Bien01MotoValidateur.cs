/*
 * Validates the asset data of a motorbike request in three stages: five mandatory fields are
 * evaluated together, then the new-vehicle warranty rule, then three used-vehicle fields. Each
 * failing stage logs one combined error to the montage-dossier logger and returns false, so the
 * message does not say which field in the group was wrong. Unlike the leisure validator, engine
 * displacement is required, and the used-vehicle checks apply to every motorbike.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.MontageDossier.Services.GestionValidationEcrans
{
    /// <summary>
    /// Validateur d'écran : 01 Bien - Moto.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Specialist, typeof(IEcranValidateur))]
    public class Bien01MotoValidateur : EcranBaseValidateur
    {
        #region Constructeur
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="Bien01MotoValidateur" />.
        /// </summary>
        /// <param name="referentielRepository">Référentiel.</param>
        /// <param name="serviceLoggerMetier">Logger métier.</param>
        public Bien01MotoValidateur(IReferentielRepository referentielRepository, IServiceLoggerMetier serviceLoggerMetier)
            : base(referentielRepository, serviceLoggerMetier)
        {
        }

        /// <summary>
        /// Type d'écran.
        /// </summary>
        public override EcranValidateurType Type => EcranValidateurType.Bien01Moto;
        #endregion Constructeur



        #region EstEcranValide
        /// <summary>
        /// Assumes demande.Bien is non-null; all flags are computed before any test, so every field
        /// is read even when an earlier one already fails.
        /// </summary>
        protected override bool EstEcranValide(IDemande demande)
        {
            var hasNature = demande.Bien.Nature != null && !string.IsNullOrEmpty(demande.Bien.Nature.Code);
            var hasMarque = demande.Bien.Marque != null && !string.IsNullOrEmpty(demande.Bien.Marque.Code);
            var hasPrixAchat = demande.Bien.MontantPrixAchatTTC.HasValue && demande.Bien.MontantPrixAchatTTC.Value > 0;
            var hasModele = !string.IsNullOrEmpty(demande.Bien.ModeleSaisi);
            // Displacement must be present and strictly positive; for example, null and 0 both
            // make hasCylindree false.
            var hasCylindree = demande.Bien.Cylindree.HasValue && demande.Bien.Cylindree.Value > 0;
            if (!hasNature || !hasMarque || !hasPrixAchat || !hasModele || !hasCylindree)
            {
                ServiceLoggerMetier.LoggerMontageDossier.Error("demande.bien.nature OU demande.bien.marque.demande.bien.modeleSaisi : null ou inconnu OU demande.bien.montantPrixAchat OU demande.bien.cylindree : vide ou < 0");
                return false;
            }

            //VN
            if (ReferentielRepository.EtatsVehicule.EstNeuf(demande.Bien.EtatVehicule) &&
                !demande.Bien.AGarantieConstructeur)
            {
                // New motorbikes must carry the manufacturer warranty; this is checked before the
                // used-vehicle block, so a failing new vehicle never reaches that block.
                ServiceLoggerMetier.LoggerMontageDossier.Error("[VN]demande.bien.aGarantieConstructeur : false");
                return false;
            }

            //VO
            if (ReferentielRepository.EtatsVehicule.EstOccassion(demande.Bien.EtatVehicule))
            {
                // All three used-vehicle flags are required together; GetValueOrDefault(0) turns a
                // missing Argus value into 0, which fails the strictly positive test.
                var hasDateMiseEnCirculation = demande.Bien.DateMiseEnCirculation.HasValue;
                var hasKilometrage = demande.Bien.KilometrageCompteur > 0;
                var hasArgus = demande.Bien.ValeurArgus.GetValueOrDefault(0) > 0;
                if (!hasDateMiseEnCirculation || !hasKilometrage || !hasArgus)
                {
                    ServiceLoggerMetier.LoggerMontageDossier.Error("[VO]demande.bien.dateMiseCirculation : vide OU demande.bien.kilometrage <=0 OU demande.bien.valeurArgus <= 0");
                    return false;
                }
            }

            // A vehicle that is neither new nor used needs only the five general fields to pass.
            return true;
        }
        #endregion EstEcranValide
    }
}
