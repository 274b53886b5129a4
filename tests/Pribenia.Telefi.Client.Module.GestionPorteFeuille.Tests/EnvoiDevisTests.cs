using System.Collections.Generic;
using System.Linq;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Client.Interfaces.Modules.Dematerialisation.Services;
using Pribenia.Telefi.Client.Module.GestionPorteFeuille.Services;
using Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.ViewModels.PorteFeuille;
using Xunit;

namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.Tests
{
    /// <summary>
    /// E-mail a quote: files chosen in the portfolio search, the quote screen's addresses and
    /// justification mode, the server asked to send it.
    /// </summary>
    public class EnvoiDevisTests
    {
        [Fact]
        public void LeDevisPartAuxAdressesValidesAvecLeModeDeJustificatifChoisiEtPasSiUneAdresseEstFausse()
        {
            var poste = new Poste(Poste.NouvelUtilisateur());
            var dossier = new TarifList { IdTarification = 31, NoAffaire = "A31", CodeStatut = "T00A" };
            poste.FauxServeur
                .Quand("PorteFeuilleAgenceGetListTarificationEnMontage", i => new List<TarifList> { dossier })
                .Quand("MontageDossierGetChargementTarifBO", i => new TarifBOWrapper(new Tarif { IdTarification = 31, CodeReseau = "1SG" }, poste.Utilisateur));
            var critere = CritereRechercheAffaires.RechercheAgence(poste.PhaseEnCours, null, null, null, null, null, false, false, null);
            poste.Contexte.RechercheAffaires(critere);
            poste.Contexte.DemarreGestionDevis(new List<TarifIdentifiant> { dossier.GetTarifIdentifiant(poste.Utilisateur) });

            var ecran = new GestionEnvoiDevisViewModel(poste.Contexte, poste.Referentiel, poste.Secours, poste.Shell,
                poste.LoggerMetier, poste.Global, poste.DateTime, poste.CustomShutDown, Faux.De<IGestionDocContext>());
            ecran.Initialize();
            ecran.Activate();

            // The "1SG" network starts in simplified mode; choosing pre-attribution clears it.
            Assert.True(ecran.Model.DemandeJustificatifSimplifieeSelectionnee);
            ecran.Model.DemandeJustificatifPreAttributionSelectionnee = true;
            Assert.False(ecran.Model.DemandeJustificatifSimplifieeSelectionnee);
            Assert.EndsWith("Claire Martin\n\nclaire.martin@exemple.fr", ecran.Model.LibelleCorpsMail);

            // A wrong extra address stops the sending.
            ecran.Model.AdresseMailSupplementaire1 = "client@exemple";
            ecran.Envoyer();
            Assert.Empty(poste.FauxServeur.AppelsDe("PorteFeuilleEditerDevisPFP"));

            ecran.Model.AdresseMailSupplementaire1 = "client@exemple.fr";
            ecran.Envoyer();
            var envoi = poste.FauxServeur.AppelsDe("PorteFeuilleEditerDevisPFP").Single();
            Assert.Equal(new List<long> { 31 }, envoi[1]);
            Assert.Equal("PRE", envoi[2]);
            Assert.Equal(false, envoi[3]);
            Assert.Equal(new List<string> { "client@exemple.fr" }, envoi[4]);
            Assert.Equal(ecran.Model.LibelleCorpsMail, envoi[6]);
        }
    }
}
