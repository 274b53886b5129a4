/*
 * Validates the contracting party before a save. The party type, checked through the reference
 * repository, decides which identity fields are required, and a missing one logs an error to the
 * montage-dossier logger and returns false.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.MontageDossier.Services.GestionValidationEcrans
{
    /// <summary>
    /// Validateur d'écran : Sauvegarder.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Specialist, typeof(IEcranValidateur))]
    public class SauvegardeValidateur : EcranBaseValidateur
    {
        #region Constructeur
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="SauvegardeValidateur" />.
        /// </summary>
        /// <param name="referentielRepository">Référentiel.</param>
        /// <param name="serviceLoggerMetier">Logger métier.</param>
        public SauvegardeValidateur(IReferentielRepository referentielRepository, IServiceLoggerMetier serviceLoggerMetier)
            : base(referentielRepository, serviceLoggerMetier)
        {
        }

        /// <summary>
        /// Type d'écran.
        /// </summary>
        public override EcranValidateurType Type => EcranValidateurType.Sauvegarde;
        #endregion Constructeur



        #region EstEcranValide
        /// <summary>
        /// Expects demande.Contractant to be non-null; the company test is delegated to the
        /// TypesContractant reference data, using the party's TypeContractant.
        /// </summary>
        protected override bool EstEcranValide(IDemande demande)
        {
            //Contractant
            if (ReferentielRepository.TypesContractant.EstEntreprise(demande.Contractant.TypeContractant))
            {
                // For a company only the company name is required; Nom and Prenom are not checked
                // on this branch.
                if (string.IsNullOrEmpty(demande.Contractant.RaisonSociale))
                {
                    ServiceLoggerMetier.LoggerMontageDossier.Error("[Contractant Entreprise]demande.contractant.raisonSociale : vide");
                    return false;
                }
            }
            else if (string.IsNullOrEmpty(demande.Contractant.Nom) || string.IsNullOrEmpty(demande.Contractant.Prenom))
            {
                // Any party that is not a company needs both Nom and Prenom: a filled Nom with an
                // empty Prenom is enough to fail, and RaisonSociale is ignored.
                ServiceLoggerMetier.LoggerMontageDossier.Error("demande.contractant.nom OU demande.contractant.prenom : vide");
                return false;
            }

            // Only the identity fields above are checked before a save.
            return true;
        }
        #endregion EstEcranValide
    }
}
