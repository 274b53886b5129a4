using System;
using System.Linq;
using Pribenia.Telefi.Bo.PolPrix;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Client.Module.Documents.Tests;
using Pribenia.Telefi.Client.Tests;
using ServeurTelefi;
using Xunit;

namespace Pribenia.Telefi.Client.Module.MontageDossier.Tests
{
    /// <summary>
    /// The duration of the pricing detail screen (Tarification02), which its mapping hands on as the file's duration,
    /// on a credit priced as on Tarification01 with the stand-in's price policy.
    /// </summary>
    [Collection("Programme")]
    public class DureeDetailTarifProgrammeTests
    {
        private readonly HoteServeurTelefi Serveur;

        public DureeDetailTarifProgrammeTests(ServeurFixture serveur)
        {
            Serveur = serveur.Hote;
        }

        [Fact]
        public void LaDureeDuDetailDuTarifRetarifeEtLaPolitiqueLaBorne()
        {
            var programme = Connexion.Connecte(Serveur, "jdupont");
            var affaire = Montage.NouvelleAffaire(programme, null, 12000d, 2000d, 36);
            var demande = affaire.Demande;
            var politique = Serveur.Entrepot.Liste<PolitiquePrix>("PolitiquesPrix").Single(p => p.IdPolitiquePrix == demande.MetaDonneesPolitiquePrix.PolitiquePrixCode);
            var i = (Serveur.Entrepot.Liste<TauxMarche>("FindAllTauxReferenceMarche").Single(t => t.CodeMarche == "A").Taux + politique.DeltaValide) / 100 / 12;

            // Tarification02's duration field, as its mapping hands it on: the file's duration reprices.
            affaire.NotifyPropertyChange(x => x.Tarif.Duree, 60);
            Assert.Equal(60, demande.Tarif.Duree);
            Assert.Equal(Math.Round(10000 * i / (1 - Math.Pow(1 + i, -60)), 2), demande.Tarif.Paliers[0].Montant, 2);

            // Beyond the product's bound in the policy's limits, the rule refuses it as on Tarification01.
            var limite = politique.LimitePolitiquePrix.ListeLimiteCondition.Single(c => c.ProduitFinancier == "CRED");
            affaire.NotifyPropertyChange(x => x.Tarif.Duree, limite.DureeMaxi.Value + 12);
            Assert.Contains("La durée de financement ne peut pas dépasser " + limite.DureeMaxi + " mois.", demande.MetaDonneesValidation.GetErreurs());
        }
    }
}
