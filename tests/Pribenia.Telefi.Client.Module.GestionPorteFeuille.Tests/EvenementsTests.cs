using System;
using System.Collections.Generic;
using System.Linq;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.Models.PorteFeuille;
using Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.ViewModels.PorteFeuille;
using Xunit;

namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.Tests
{
    /// <summary>
    /// Add an event to a file's history on the events screen. The referentiel knows one event,
    /// "REL" (Locateur).
    /// </summary>
    public class EvenementsTests
    {
        [Fact]
        public void UnEvenementAjouteRejointLHistoriqueQuiNeLaisseSupprimerQueLesEvenementsRecentsDuReferentiel()
        {
            var poste = new Poste(Poste.NouvelUtilisateur());
            var maintenant = Poste.Maintenant;
            var dossier = new TarifList { IdTarification = 51, NoAffaire = "A51" }.GetTarifIdentifiant(poste.Utilisateur);

            // The server's history of the file: an old event and one whose code the referentiel doesn't know.
            var historique = new List<EvenementHisto>
            {
                new EvenementHisto { Id = "e1", IdTarification = 51, CodeEvenement = "REL", Date = maintenant.AddMinutes(-2), NomCreation = "Dupont", AEteEnvoyeParMail = "O" },
                new EvenementHisto { Id = "e2", IdTarification = 51, CodeEvenement = "XYZ", Date = maintenant.AddSeconds(-10), LoginCreation = "jdoe" },
            };
            poste.FauxServeur
                .Quand("EvenementHistoFindAll", i => (long)i.Arguments[1] == 51 ? historique.ToList() : null)
                .Quand("PorteFeuilleEvenementHistoAjouter", i =>
                {
                    var ajout = new EvenementHisto { Id = "e3", IdTarification = ((TarifIdentifiant)i.Arguments[1]).Id, CodeEvenement = (string)i.Arguments[2], Date = (DateTime)i.Arguments[3], AEteEnvoyeParMail = (string)i.Arguments[4], NomCreation = "Martin" };
                    historique.Add(ajout);
                    return ajout;
                });
            poste.Contexte.DemarreNotificationEvenement(dossier);

            var ecran = new GestionEvenementsViewModel(poste.Contexte, poste.Referentiel, poste.Secours, poste.Shell, poste.LoggerMetier, poste.Global, poste.DateTime, poste.CustomShutDown);
            ecran.Initialize();
            ecran.Activate();
            Assert.Equal(new[] { maintenant.AddSeconds(-10) + " : XYZ par jdoe", maintenant.AddMinutes(-2) + " : Relance client par Dupont (M)" },
                ecran.Model.EvenementsHisto.Select(e => e.Resume));
            Assert.All(ecran.Model.EvenementsHisto, e => Assert.False(e.EstSupprimable));

            // A date in the future can't be added; today's can.
            ecran.Model.NouveauEvenementHisto = new NouveauEvenementHistoModel { EvenementCode = "REL", Date = maintenant.AddDays(1) };
            Assert.False(ecran.Model.PeutAjouterEvenementHisto);
            ecran.Model.NouveauEvenementHisto = new NouveauEvenementHistoModel { EvenementCode = "REL", Date = maintenant.AddSeconds(-5) };
            Assert.True(ecran.Model.PeutAjouterEvenementHisto);
            ecran.AjouterEvenement();

            var appel = poste.FauxServeur.AppelsDe("PorteFeuilleEvenementHistoAjouter").Single();
            Assert.Equal(51, ((TarifIdentifiant)appel[1]).Id);
            Assert.Equal("N", appel[4]);
            var ajoute = ecran.Model.EvenementsHisto.First();
            Assert.Equal(maintenant.AddSeconds(-5) + " : Relance client par Martin", ajoute.Resume);
            Assert.True(ajoute.EstSupprimable);
            Assert.Equal("Merci de nous rappeler.", ajoute.Evenement.LibelleCorpsMail);
            Assert.Equal(string.Empty, ecran.Model.NouveauEvenementHisto.EvenementCode);
            Assert.False(ecran.Model.PeutAjouterEvenementHisto);
        }
    }
}
