using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Pribenia.Telefi.Bo.SignatureElectronique;
using Pribenia.Telefi.Client.Module.Dematerialisation.Tests;
using Pribenia.Telefi.Client.Module.SignatureElectronique.Services;
using Pribenia.Telefi.Client.Module.SignatureElectronique.UI.ViewModels.ModeTunnel;
using Pribenia.Telefi.Client.Interfaces.Infrastructure;
using Pribenia.Telefi.Client.Tests;
using ServeurTelefi;
using Xunit;

namespace Pribenia.Telefi.Client.Module.SignatureElectronique.Tests
{
    /// <summary>
    /// The e-signature of a saved file as the portfolio starts it: the context chooses the wizard, the shell opens it
    /// and moves from step to step as the navigation buttons do; each step's checks and calls reach the stand-in server.
    /// Under Mono the steps whose models hold the browsers' icons (tunnel steps 3 and 4, the online steps) do not load.
    /// </summary>
    [Collection("Poste")]
    public class SignatureElectroniqueTests
    {
        private readonly HoteServeurTelefi Serveur;

        public SignatureElectroniqueTests(ServeurDuPoste serveur)
        {
            Serveur = serveur.Hote;
        }

        /// <summary>A salesman on the old e-signature route (right FOPV_OLDSIGELECTRO in the server's data) signs in tunnel mode.</summary>
        [Fact]
        public void ModeTunnel_LEtapeDesPiecesNePassePasSansPieceDIdentiteNiReponsesCompletesDuSupportDurable()
        {
            var poste = Poste.Connecte(Serveur, "mleroy");
            var shell = poste.Programme.Shell;
            var dossier = poste.NouveauDossier(scrivener: true);
            var contexte = poste.Programme.Get<SignatureElectroniqueContext>();
            // The workstation keeps the user's last durable-medium answers (a previous run's): none yet.
            contexte.SetPersonnalisationSupportDurable(new ReponsesSupportDurable());

            var ecranSignature = contexte.InitSignatureElectroniqueContext(dossier);
            Assert.Equal("ModeTunnel", ecranSignature.First);
            Assert.Null(ecranSignature.Second);
            shell.OpenScreen("SignatureElectronique", ecranSignature.First);

            // The tunnel opens on its first step willing to open as next, the identity documents: the borrower's
            // (an image, sent as a PDF), then the durable-medium answers, complete for an intermediary, let it pass.
            var etape2 = poste.Programme.AttendEcran<SEModeTunnelEtape2ViewModel>();
            Assert.False(((ITelefiNavigatorViewModel)etape2).CanOpenNextScreen());
            Assert.Equal(new[] { "Merci de déposer les pièces d'identité avant de passer à l'étape suivante." }, shell.Model.Erreurs);
            contexte.EnregistrerPieceIdentiteContractant(FileConverter.ConvertFromImageFileToPdf(Image()));
            Assert.StartsWith("%PDF", System.Text.Encoding.ASCII.GetString(poste.SurLeServeur(dossier).PiecesIdentite.Values.Single(), 0, 4));
            etape2.Model.ChiffreAffaireAvecEtablissementFinancier = false;
            etape2.Model.LiensCapitalistiqueAvecEtablissementFinancier = true;
            Assert.False(((ITelefiNavigatorViewModel)etape2).CanOpenNextScreen());
            Assert.Equal(new[] { "Merci de remplir tous les champs du formulaire." }, shell.Model.Erreurs);
            Assert.Null(poste.SurLeServeur(dossier).SupportDurable);

            etape2.Model.NomEtablissementAvecLienCapitalistique = "Banque du Nord";
            Assert.True(((ITelefiNavigatorViewModel)etape2).CanOpenNextScreen());
            Assert.Equal("Banque du Nord", poste.SurLeServeur(dossier).SupportDurable.NomEtablissementFinancierAvecLienCapitalistique);
        }

        /// <summary>
        /// The online wizard's screens hold the browsers' icons (a WPF ImageSource in NavigateurModel) and do not load under
        /// Mono: the online route is driven through the context its first screen calls.
        /// </summary>
        [Fact]
        public void EnLigne_LaSignatureEstLanceeSurLeServeurPourLeParcoursChoisiPuisLeMailDAccesPartAuDestinataireChoisi()
        {
            var poste = Poste.Connecte(Serveur, "jdupont");
            var dossier = poste.NouveauDossier();
            var contexte = poste.Programme.Get<SignatureElectroniqueContext>();

            var ecranSignature = contexte.InitSignatureElectroniqueContext(dossier);
            Assert.Equal("SEEnLigne", ecranSignature.First);
            Assert.Equal("SEEnLigneEtape1", ecranSignature.Second);

            // A dealer's salesman signs face to face only.
            Assert.True(contexte.IsParcoursFaceAfacePossible());
            Assert.False(contexte.IsParcoursAdistancePossible());

            var reference = contexte.InitialiserSe(contexte.CreerTokenIdentifiant(), TypeParcoursSignatureElectroniqueEnum.FaceAface);
            var surLeServeur = poste.SurLeServeur(dossier);
            Assert.Equal(reference, surLeServeur.SignatureElectronique);
            Assert.Equal(TypeParcoursSignatureElectroniqueEnum.FaceAface, surLeServeur.ParcoursSignature);

            contexte.EnvoyerMailAccesSignatureElectronique(TypeParcoursSignatureElectroniqueEnum.FaceAface, new List<string> { "signataire@exemple.fr" });
            var mail = Assert.Single(poste.SurLeServeur(dossier).EnvoisMail, m => m.EmailTypeCode == "ACCES_SE_DISTANCE");
            Assert.Equal(new[] { "signataire@exemple.fr" }, mail.Adresses.Select(a => a.Adresse));
        }

        /// <summary>A small PNG picture, as a scanned identity document.</summary>
        private static string Image()
        {
            var fichier = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".png");
            File.WriteAllBytes(fichier, Convert.FromBase64String(
                "iVBORw0KGgoAAAANSUhEUgAAAAIAAAACCAIAAAD91JpzAAAAEElEQVR4nGM4IScHRAwQCgAfJgQRoo8irwAAAABJRU5ErkJggg=="));
            return fichier;
        }
    }
}
