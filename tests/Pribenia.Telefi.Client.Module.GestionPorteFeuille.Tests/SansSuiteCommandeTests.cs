using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Caliburn.PresentationFramework.Actions;
using PdfSharp.Pdf.IO;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.Documents.Tests;
using Pribenia.Telefi.Client.Module.GestionPorteFeuille.Services;
using Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.ViewModels.Commande;
using Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.ViewModels.PorteFeuille;
using Pribenia.Telefi.Client.Tests;
using ServeurTelefi;
using Xunit;

namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.Tests
{
    /// <summary>
    /// Closing a file without follow-up and reactivating it, and the purchase order of an accepted file, on files of the
    /// stand-in's data file that only these tests use (90002 in progress, 90003 accepted by the agency with its business
    /// number). Portefeuille01 asks a WPF MessageBox before closing or reactivating and does not open under Mono (see
    /// PortefeuilleTests): what it calls is driven through the portfolio context.
    /// </summary>
    [Collection("Programme")]
    public class SansSuiteCommandeTests
    {
        private readonly HoteServeurTelefi Serveur;

        public SansSuiteCommandeTests(ServeurFixture serveur)
        {
            Serveur = serveur.Hote;
        }

        private string StatutServeur(long id)
        {
            lock (Serveur.Entrepot.Verrou)
            {
                return Serveur.Entrepot.Dossier(id).Tarif.Statut;
            }
        }

        private static string[] FichiersDuCache()
        {
            var dossier = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.InternetCache), @"Cache_Files_Client_Telefi\");
            return Directory.Exists(dossier) ? Directory.GetFiles(dossier) : new string[0];
        }

        [Fact]
        public void PasseSansSuitePuisReactive_LeStatutChangeSurLeServeurEtLesActionsSuivent()
        {
            var programme = Connexion.Connecte(Serveur, "jdupont");
            var contexte = programme.Get<PortefeuilleContext>();
            var enCours = programme.Get<IReferentielRepository>().TypePhases.EnCours;
            var ligne = contexte.RechercheAffaires(CritereRechercheAffaires.RechercheConcession(enCours, null, null, null)).Resultat.Single(t => t.IdTarification == 90002);
            Assert.True(ligne.ActionsPossibles.PasserSansSuite);
            Assert.False(ligne.ActionsPossibles.Reactiver);
            var identifiant = ligne.GetTarifIdentifiant(programme.Get<ITelefiGlobalContext>().UtilisateurEnCours);

            contexte.PasserSansSuite(identifiant);
            Assert.Equal(ServiceTelefi.StatutSansSuiteConcession, StatutServeur(90002));
            // Closed by the dealership, it stays in its in-progress list, where the portfolio puts it last, to be reactivated.
            var conversion = new ActionPossibleModelConvertContext { EstEnModeConcession = true, Utilisateur = programme.Get<ITelefiGlobalContext>().UtilisateurEnCours };
            var close = contexte.RechercheAffaires(CritereRechercheAffaires.RechercheConcession(enCours, null, null, null)).Resultat.Single(t => t.IdTarification == 90002).ToAffaireModel(conversion);
            Assert.True(close.EstSansSuiteConcession);
            Assert.True(close.ActionsPossibles.Reactiver.EstActive);
            contexte.DemarreSyntheseTarification(identifiant);
            var actions = contexte.GetActionsPossiblesEnSyntheseTarification();
            Assert.True(actions.Reactiver);
            Assert.False(actions.PasserSansSuite);

            contexte.Reactiver(identifiant);
            Assert.Equal(ServiceTelefi.StatutEnMontage, StatutServeur(90002));
            var reactive = contexte.RechercheAffaires(CritereRechercheAffaires.RechercheConcession(enCours, null, null, null)).Resultat.Single(t => t.IdTarification == 90002);
            Assert.True(reactive.ActionsPossibles.PasserSansSuite);
            Assert.False(reactive.ActionsPossibles.Reactiver);
        }

        [Fact]
        public async Task LeBonDeCommandeDuDossierAccepteSImprimeUneFoisLaLivraisonSaisie()
        {
            var programme = Connexion.Connecte(Serveur, "jdupont");
            var contexte = programme.Get<PortefeuilleContext>();
            var enEtude = programme.Get<IReferentielRepository>().TypePhases.EnEtude;
            var ligne = contexte.RechercheAffaires(CritereRechercheAffaires.RechercheConcession(enEtude, null, null, null)).Resultat.Single(t => t.IdTarification == 90003);
            Assert.True(ligne.ActionsPossibles.Commander);

            // As Portefeuille01's Commander opens it.
            contexte.DemarreCommande(ligne.GetTarifIdentifiant(programme.Get<ITelefiGlobalContext>().UtilisateurEnCours));
            Assert.True(await new ActionExecutor(programme.Shell).Execute("OpenScreen", "GestionPortefeuille", "Commande", "Commande"));
            var ecran = programme.AttendEcran<CommandeViewModel>();
            Assert.Equal("F0001", ecran.Model.FournisseurCode);
            Assert.True(ecran.IsTarificationAcceptee);
            // No delivery date yet: nothing to print.
            Assert.False(ecran.PeutImprimerBonDeCommande);
            var livraison = DateTime.Today.AddDays(10);
            ecran.Model.DateLivraison = livraison;
            Assert.True(ecran.PeutImprimerBonDeCommande);

            // The order is saved, then its PDF is written in the client's cache and handed to the system (absent here).
            var avant = FichiersDuCache();
            Assert.Throws<Win32Exception>(() => ecran.ImprimerBonDeCommande());
            Assert.Contains(FichiersDuCache().Except(avant), f => PdfReader.Open(f, PdfDocumentOpenMode.ReadOnly).Info.Title == "Bon de commande - dossier 90003");
            lock (Serveur.Entrepot.Verrou)
            {
                Assert.Equal(livraison, Serveur.Entrepot.Dossier(90003).Tarif.Bien.DateLivraison);
            }
        }
    }
}
