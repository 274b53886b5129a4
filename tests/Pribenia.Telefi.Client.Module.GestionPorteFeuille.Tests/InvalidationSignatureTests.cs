using System.Linq;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.SignatureElectronique.Services;
using Pribenia.Telefi.Client.Module.Documents.Tests;
using Pribenia.Telefi.Client.Module.GestionPorteFeuille.Services;
using Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.ViewModels.PorteFeuille;
using Pribenia.Telefi.Client.Tests;
using ServeurTelefi;
using Xunit;

namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.Tests
{
    /// <summary>
    /// Invalidating the electronic signature of a file. Portefeuille01 does not open under Mono (see PortefeuilleTests)
    /// and asks its confirmation in a WPF MessageBox: its gate (the row's possible actions as the screen converts them)
    /// and the context it calls are driven here.
    /// </summary>
    [Collection("Programme")]
    public class InvalidationSignatureTests
    {
        private const long Dossier = 90001;

        private readonly HoteServeurTelefi Serveur;

        public InvalidationSignatureTests(ServeurFixture serveur)
        {
            Serveur = serveur.Hote;
        }

        [Fact]
        public void LaSignatureInvalideeEstEffaceeSurLeServeurEtLActionDisparait()
        {
            var programme = Connexion.Connecte(Serveur, "jdupont");
            var contexte = programme.Get<PortefeuilleContext>();
            var phases = programme.Get<IReferentielRepository>().TypePhases;
            var conversion = new ActionPossibleModelConvertContext { EstEnModeConcession = true, Utilisateur = programme.Get<ITelefiGlobalContext>().UtilisateurEnCours };
            TarifList Ligne() => contexte.RechercheAffaires(CritereRechercheAffaires.RechercheConcession(phases.EnEtude, null, null, null)).Resultat.Single(t => t.IdTarification == Dossier);

            // The file signed electronically (the state the signature path leaves; the file has none in the data file).
            Assert.False(Ligne().ActionsPossibles.ToActionsPossiblesModel(conversion).InvaliderSE.EstActive);
            lock (Serveur.Entrepot.Verrou)
            {
                var signe = Serveur.Entrepot.Dossier(Dossier);
                signe.SignatureElectronique = "SE-90001-Offre";
                signe.SignatureTerminee = signe.Tarif.IsOffreElectroniqueSignee = true;
            }
            var ligne = Ligne();
            Assert.True(ligne.ActionsPossibles.ToActionsPossiblesModel(conversion).InvaliderSE.EstActive);

            programme.Get<ISignatureElectroniqueContext>().InvaliderSE(conversion.Utilisateur, ligne.GetTarifIdentifiant(conversion.Utilisateur).Id);
            lock (Serveur.Entrepot.Verrou)
            {
                var dossier = Serveur.Entrepot.Dossier(Dossier);
                Assert.Null(dossier.SignatureElectronique);
                Assert.False(dossier.SignatureTerminee || dossier.Tarif.IsOffreElectroniqueSignee);
                Assert.Equal(ServiceTelefi.StatutTransfereAgence, dossier.Tarif.Statut);
            }
            Assert.False(Ligne().ActionsPossibles.ToActionsPossiblesModel(conversion).InvaliderSE.EstActive);
        }
    }
}
