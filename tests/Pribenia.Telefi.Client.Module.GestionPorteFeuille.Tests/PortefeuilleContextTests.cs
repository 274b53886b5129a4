using System;
using System.Collections.Generic;
using System.Linq;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Client.Infrastructure.DataAccess;
using Pribenia.Telefi.Client.Module.GestionPorteFeuille.Services;
using Xunit;

namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.Tests
{
    /// <summary>
    /// The portfolio search and the recent portfolio, through the module's portfolio context. The
    /// recent portfolio is the real local store (LocalPersister over the FileDB stand-in).
    /// </summary>
    public class PortefeuilleContextTests
    {
        private static readonly DateTime Maintenant = Poste.Maintenant;

        [Fact]
        public void LaRechercheInterrogeLeServeurSelonLeStatutEtRendUnResultatVideTelQuel()
        {
            // Dealership: files in progress, then the transferred ones (none).
            var concession = new Poste(Poste.NouvelUtilisateur(), modeConcession: true, modeAgence: false);
            concession.FauxServeur
                .Quand("PorteFeuilleConcessionGetListTarificationEnCours", i => new List<TarifList> { new TarifList { IdTarification = 11, NoAffaire = "A11" }, new TarifList { IdTarification = 12 } })
                .Quand("PorteFeuilleConcessionGetListTarificationTransferee", i => new List<TarifList>());
            var critere = CritereRechercheAffaires.RechercheConcession(concession.PhaseEnCours, null, null, null);
            var resultat = concession.Contexte.RechercheAffaires(critere);
            Assert.True(resultat.AResultat);
            Assert.Equal(new long?[] { 11, 12 }, resultat.Resultat.Select(t => t.IdTarification));
            Assert.Same(resultat, concession.Contexte.DernierResultatRechercheAffaires);
            Assert.Same(critere, concession.Contexte.GetCritereRechercheAffaires(CritereRechercheAffaires.CritereRechercheAffairesType.RechercheConcession));
            Assert.Same(concession.Utilisateur, concession.FauxServeur.AppelsDe("PorteFeuilleConcessionGetListTarificationEnCours").Single()[0]);

            var vide = concession.Contexte.RechercheAffaires(CritereRechercheAffaires.RechercheConcession(concession.PhaseEnEtude, null, null, null));
            Assert.False(vide.AResultat);
            Assert.Empty(vide.Resultat);
            Assert.Single(concession.FauxServeur.AppelsDe("PorteFeuilleConcessionGetListTarificationTransferee"));

            // Agency: the in-progress search is filtered by the chosen concession and manager.
            var agence = new Poste(Poste.NouvelUtilisateur());
            agence.FauxServeur.Quand("PorteFeuilleAgenceGetListTarificationEnMontage", i => new List<TarifList> { new TarifList { IdTarification = 21 } });
            var parAgence = agence.Contexte.RechercheAffaires(CritereRechercheAffaires.RechercheAgence(agence.PhaseEnCours, null, null, "C042", "gest1", null, false, false, null));
            Assert.Equal(21, parAgence.Resultat.Single().IdTarification);
            var appel = agence.FauxServeur.AppelsDe("PorteFeuilleAgenceGetListTarificationEnMontage").Single();
            Assert.Equal("C042", appel[3]);
            Assert.Equal("gest1", appel[4]);
        }

        [Fact]
        public void LePortefeuilleRecentGardeChaqueDossierUneFoisEtNeRechargeQueCeQuiAChangeSurLeServeur()
        {
            LocalPersister.PortefeuilleRecent.Clear();

            // Without the right nothing is kept.
            Assert.False(new Poste(Poste.NouvelUtilisateur()).Contexte.PortefeuilleRecentAddToCache(new TarifList { IdTarification = 1 }));

            var poste = new Poste(Poste.NouvelUtilisateur("FOPV_PORTERECENT"));
            var contexte = poste.Contexte;
            Assert.True(contexte.PortefeuilleRecentAddToCache(new TarifList { IdTarification = 1, NoAffaire = "A1", DateTarification = Maintenant.AddDays(-3) }));
            Assert.True(contexte.PortefeuilleRecentAddToCache(new TarifList { IdTarification = 1, NoAffaire = "A1", DateTarification = Maintenant.AddDays(-3) }));
            Assert.True(contexte.PortefeuilleRecentAddToCache(new TarifList { IdTarification = 2, DateTarification = Maintenant.AddDays(-1) }));
            Assert.True(contexte.PortefeuilleRecentAddToCache(new TarifList { IdTarification = 3, DateTarification = Maintenant.AddDays(-2) }));

            // The server knows 1 (changed since it was cached) and 2 (unchanged); 3 is gone.
            var demandes = new List<List<long>>();
            poste.FauxServeur
                .Quand("PortefeuilleRecentGetTarifLastModifDateTime", i =>
                {
                    demandes.Add(((List<long>)i.Arguments[0]).ToList());
                    return new Dictionary<long, DateTime> { { 1, Maintenant.AddHours(1) }, { 2, Maintenant.AddHours(-1) } };
                })
                .Quand("PortefeuilleAgenceRecentGetTarifListByIdentifiant", i => ((List<string>)i.Arguments[1]).Select(id => new TarifList { IdTarification = 1, NoAffaire = id, Contractant = "rechargé", DateTarification = Maintenant.AddDays(-3) }).ToList());

            var recents = contexte.PortefeuilleRecentGetCacheDelta();
            Assert.Equal(new List<long> { 1, 2, 3 }, demandes.Single());
            Assert.Equal(new long?[] { 2, 1 }, recents.Select(t => t.IdTarification));
            Assert.Equal("rechargé", recents[1].Contractant);
            Assert.Equal(new List<string> { "A1" }, poste.FauxServeur.AppelsDe("PortefeuilleAgenceRecentGetTarifListByIdentifiant").Single()[1]);

            // The vanished file is out of the list kept on disk.
            contexte.PortefeuilleRecentGetCacheDelta();
            Assert.Equal(new List<long> { 1, 2 }, demandes.Last());
        }
    }
}
