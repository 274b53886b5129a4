using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Bo.ReseauCommercial;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageReseau
{
    /// <summary>
    /// Règle métier vérifiant que le réseau a bien été déterminé.
    /// </summary>
    [InversionOfControlComponent(LifeCycle = ComponentLifeCycle.Singleton, Type = typeof(IRegleMetier))]
    public class ReseauNonNull : RegleMetierBase
    {
        #region CONSTRUCTEURS

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="ReseauNonNull"/>.
        /// </summary>
        /// <param name="referentielRepository">Le repository du réferentiel à utiliser.</param>
        public ReseauNonNull(IReferentielRepository referentielRepository)
            : base(referentielRepository, r => r.Erreurs.TEL_088)
        {
        }
        #endregion

        /// <summary>
        /// Détermine si la règle métier est applicable à la demande spécifiée.
        /// </summary>
        /// <param name="demande">La demande à évaluer.</param>
        /// <returns><c>true</c> si la règle métier doit être évaluée sur la demande spécifiée; <c>false</c> sinon</returns>
        protected override bool EstApplicable(IDemande demande)
        {
            // The rule is checked only once brand and vehicle condition are known, since both feed
            // the network calculation. It is also skipped when the service reported that the
            // dealer has no link to the brand's network, because error TEL_088 would then
            // duplicate that error.
            return demande != null
                   && demande.Bien != null
                   && demande.Bien.Marque != null
                   && demande.Bien.EtatVehicule != null
                   && !demande.MetaDonneesReseau.EstApporteurNonAssocieReseauMarque;
        }

        /// <summary>
        /// Valide la règle sur la demande spécifiée.
        /// </summary>
        /// <param name="demande">La demande à valider.</param>
        /// <returns><c>true</c> si la demande est correcte; <c>false</c> sinon.</returns>
        protected override bool EstValide(IDemande demande)
        {
            // Fails with TEL_088 when no network was set after determination.
            return demande.MetaDonneesReseau.AReseau;
        }
    }
}
