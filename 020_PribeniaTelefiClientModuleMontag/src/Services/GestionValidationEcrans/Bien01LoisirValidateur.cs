/*
 * Validates the asset data of a leisure-vehicle request by running a fixed chain of checks in
 * EstEcranValide. The chain stops at the first failure, writes one error line to the
 * montage-dossier business logger and returns false. General fields come first, then
 * camping-car-only fields, then the rules for new and used vehicles, so a request that breaks
 * several rules reports only the first. The class holds no fields of its own beyond what its base
 * constructor receives, and the attribute declares it as a singleton IEcranValidateur component
 * whose Type is Bien01Loisir.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.MontageDossier.Services.GestionValidationEcrans
{
    /// <summary>
    /// Validateur d'écran : 01 Bien - Loisir.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Specialist, typeof(IEcranValidateur))]
    public class Bien01LoisirValidateur : EcranBaseValidateur
    {
        #region Constructeur
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="Bien01LoisirValidateur" />.
        /// </summary>
        /// <param name="referentielRepository">Référentiel.</param>
        /// <param name="serviceLoggerMetier">Logger métier.</param>
        public Bien01LoisirValidateur(IReferentielRepository referentielRepository, IServiceLoggerMetier serviceLoggerMetier)
            : base(referentielRepository, serviceLoggerMetier)
        {
        }

        /// <summary>
        /// Type d'écran.
        /// </summary>
        public override EcranValidateurType Type => EcranValidateurType.Bien01Loisir;
        #endregion Constructeur



        #region EstEcranValide
        /// <summary>
        /// Expects demande and demande.Bien to be non-null, since every check dereferences them
        /// directly; returns true only when no rule fires.
        /// </summary>
        protected override bool EstEcranValide(IDemande demande)
        {
            if (demande.Bien.Nature == null ||
                string.IsNullOrEmpty(demande.Bien.Nature.Code))
            {
                ServiceLoggerMetier.LoggerMontageDossier.Error("demande.bien.nature : vide ou code vide");
                return false;
            }

            if (demande.Bien.Marque == null ||
                string.IsNullOrEmpty(demande.Bien.Marque.Code))
            {
                ServiceLoggerMetier.LoggerMontageDossier.Error("demande.bien.marque : vide ou code vide");
                return false;
            }

            // The HasValue test comes first so that a missing price is rejected explicitly; a
            // price of 0 or a negative price also fails.
            if (!demande.Bien.MontantPrixAchatTTC.HasValue || demande.Bien.MontantPrixAchatTTC <= 0)
            {
                ServiceLoggerMetier.LoggerMontageDossier.Error("demande.bien.montantPrixAchat : vide ou <= 0");
                return false;
            }

            if (string.IsNullOrEmpty(demande.Bien.ModeleSaisi))
            {
                ServiceLoggerMetier.LoggerMontageDossier.Error("demande.bien.modeleSaisi : vide");
                return false;
            }

            // Camping-car rules run before the new/used rules, so a used camping car with zero
            // mileage logs the camping-car message rather than a [VO] one.
            if (ReferentielRepository.NatureBiens.EstCampingCar(demande.Bien.Nature))
            {
                //CC
                if (demande.Bien.Energie == null || string.IsNullOrEmpty(demande.Bien.Energie.Code))
                {
                    ServiceLoggerMetier.LoggerMontageDossier.Error("[Camping car]demande.bien.energie : vide ou code vide");
                    return false;
                }

                // GetValueOrDefault turns a missing fiscal power into 0, so a null value and a
                // non-positive value both fail here.
                if (demande.Bien.PuissanceFiscale.GetValueOrDefault() <= 0)
                {
                    ServiceLoggerMetier.LoggerMontageDossier.Error("[Camping car]demande.bien.puissance fiscale <= 0");
                    return false;
                }

                if (!demande.Bien.Ptac.HasValue || demande.Bien.Ptac <= 0)
                {
                    ServiceLoggerMetier.LoggerMontageDossier.Error("[Camping car]demande.bien.pTAC : null ou <= 0");
                    return false;
                }

                //VO
                if (ReferentielRepository.EtatsVehicule.EstOccassion(demande.Bien.EtatVehicule) && demande.Bien.KilometrageCompteur <= 0)
                {
                    // A used camping car also needs a positive odometer reading; other used
                    // leisure vehicles get no mileage check in this method.
                    ServiceLoggerMetier.LoggerMontageDossier.Error("[Camping car - VO]demande.bien.kilometrage : null ou <= 0");
                    return false;
                }
            }

            //VN
            if (ReferentielRepository.EtatsVehicule.EstNeuf(demande.Bien.EtatVehicule) &&
                !demande.Bien.AGarantieConstructeur)
            {
                // The new-vehicle rule applies to every nature, not only camping cars: a new
                // vehicle without a manufacturer warranty is rejected.
                ServiceLoggerMetier.LoggerMontageDossier.Error("[VN]demande.bien.aGarantieConstructeur : false");
                return false;
            }

            //VO
            if (ReferentielRepository.EtatsVehicule.EstOccassion(demande.Bien.EtatVehicule))
            {
                // A missing Argus value counts as 0 and fails; only null or exactly 0 is rejected
                // by this test.
                if (demande.Bien.ValeurArgus.GetValueOrDefault() == 0)
                {
                    ServiceLoggerMetier.LoggerMontageDossier.Error("[VO]demande.bien.valeurArgus = 0");
                    return false;
                }

                if (!demande.Bien.DateMiseEnCirculation.HasValue)
                {
                    ServiceLoggerMetier.LoggerMontageDossier.Error("[VO]demande.bien.dateMiseEnCirculation : null");
                    return false;
                }
            }

            // Reached only when every applicable check passed; a vehicle that is neither new nor
            // used skips both state-based blocks.
            return true;
        }
        #endregion EstEcranValide
    }
}
