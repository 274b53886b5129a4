using System;
using System.Linq;
using System.Linq.Expressions;
using Pribenia.Telefi.Bo.PolPresta;
using Pribenia.Telefi.Bo.PolPrix;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Module.Documents.Tests;
using Pribenia.Telefi.Client.Module.MontageDossier.Services;
using Pribenia.Telefi.Client.Tests;
using ServeurTelefi;
using Xunit;

namespace Pribenia.Telefi.Client.Module.MontageDossier.Tests
{
    /// <summary>
    /// The pricing of a new file in the program as App starts it, on the stand-in's price and service policies
    /// (market AUTO: reference rate plus the policy's delta): a lease with purchase option, a service of the policy
    /// in the payment, a change of duration and the business rules on the duration and the mandatory properties.
    /// </summary>
    [Collection("Programme")]
    public class TarificationProgrammeTests
    {
        private const double Prix = 12000, Apport = 2000, Tva = 1.2;
        private readonly HoteServeurTelefi Serveur;

        public TarificationProgrammeTests(ServeurFixture serveur)
        {
            Serveur = serveur.Hote;
        }

        /// <summary>The seller's new file: vehicle, client, product, duration and down payment as the screens enter them.</summary>
        private GestionnaireAffaire NouvelleAffaire(string produitCommercial, int duree)
        {
            return Montage.NouvelleAffaire(Connexion.Connecte(Serveur, "jdupont"), produitCommercial, Prix, Apport, duree);
        }

        /// <summary>Monthly rate: the market's reference rate plus the delta of the policy the orchestrator applied.</summary>
        private double TauxMensuel(IDemande demande)
        {
            var politique = Serveur.Entrepot.Liste<PolitiquePrix>("PolitiquesPrix").Single(p => p.IdPolitiquePrix == demande.MetaDonneesPolitiquePrix.PolitiquePrixCode);
            return (Serveur.Entrepot.Liste<TauxMarche>("FindAllTauxReferenceMarche").Single(t => t.CodeMarche == "A").Taux + politique.DeltaValide) / 100 / 12;
        }

        private static double Annuite(double capital, double i, int n)
        {
            return capital * i / (1 - Math.Pow(1 + i, -n));
        }

        [Fact]
        public void UneLoaEstTarifeeAvecSonOptionDAchat()
        {
            var demande = NouvelleAffaire("LOA", 36).Demande;
            var i = TauxMensuel(demande);

            // The purchase option: the down payment goes to the security deposit, with which the option is kept equal;
            // its rate on the price and its floor (MIN_LOAOA, 10 % of the price) follow.
            Assert.Equal("LOA", demande.Tarif.ProduitFinancier.Code);
            Assert.Equal(Apport, demande.Tarif.MontantDepotDeGarantie);
            Assert.Equal(Apport, demande.Tarif.MontantOptionAchatTTC);
            Assert.Equal(Math.Round(Apport / Prix * 100, 2), demande.Tarif.TauxOptionAchatTTC);
            Assert.Equal(Prix * 0.10, demande.MetaDonneesMontantOptionAchat.MontantOptionAchatTTCMinimum);

            // The rents, taxed: the price before tax less the deposit is repaid by 35 rents after the first month,
            // the last month settles the option before tax against the deposit.
            var v = 1 / (1 + i);
            var loyerHT = (Prix / Tva - Apport + (Apport - Apport / Tva) * Math.Pow(v, 36)) * i / (1 - Math.Pow(v, 35));
            var palier = Assert.Single(demande.Tarif.Paliers);
            Assert.Equal(35, palier.Duree);
            Assert.Equal(Math.Round(loyerHT * Tva, 2), palier.Montant, 2);
        }

        [Fact]
        public void UnePrestationDeLaPolitiqueEntreDansLEcheance()
        {
            var affaire = NouvelleAffaire("CRED", 36);
            var demande = affaire.Demande;
            var sansPrestation = Math.Round(Annuite(Prix - Apport, TauxMensuel(demande), 36), 2);
            Assert.Equal(sansPrestation, demande.Tarif.Paliers[0].Montant, 2);

            // The stand-in's service policy offers its services; the maintenance, not chosen by default, is chosen.
            var politique = Serveur.Entrepot.Liste<PolitiquePrestation>("PolitiquesPrestation").Single(p => p.IdPolitiquePrestation == demande.MetaDonneesPolitiquePrestation.PolitiquePrestationEnCours.IdPolitiquePrestation);
            var entretien = politique.ListPrestationCommerciale.Single(p => p.PrestationCommerciale.CodePrestationCommerciale == "ENT").PrestationCommerciale;
            var etat = demande.MetaDonneesPolitiquePrestation.EtatEnCours.Single(e => e.Metadata.Code == "ENT");
            Assert.True(etat.EstApplicable);
            Assert.False(etat.EstSelectionnee);
            affaire.GestionPrestationPrestationSelectionne("ENT", etat.Metadata.TypeApplicationPrestation.Code, false);

            // Its yearly premium, untaxed, is paid monthly within the payment.
            var coutMensuel = entretien.ListPrestations.Single().Prestation.MontantPrime.Value / 12;
            Assert.Equal(coutMensuel, demande.MetaDonneesPolitiquePrestation.MontantPrestationParPeriodeTTC, 2);
            Assert.Equal(sansPrestation + coutMensuel, demande.Tarif.Paliers[0].Montant, 2);
        }

        [Fact]
        public void LaDureeRetarifeEtLesReglesMetierSignalentBornesEtProprietesObligatoires()
        {
            var affaire = NouvelleAffaire("CRED", 36);
            var demande = affaire.Demande;
            var i = TauxMensuel(demande);

            affaire.NotifyPropertyChange(x => x.DureeSouhaitee, 48);
            Assert.Equal(48, demande.Tarif.Duree);
            Assert.Equal(Math.Round(Annuite(Prix - Apport, i, 48), 2), demande.Tarif.Paliers[0].Montant, 2);
            Assert.False(demande.MetaDonneesValidation.ContientErreur);

            // Beyond the product's bound in the policy's limits, the rule refuses the duration with its message.
            var limite = Serveur.Entrepot.Liste<PolitiquePrix>("PolitiquesPrix").Single(p => p.IdPolitiquePrix == demande.MetaDonneesPolitiquePrix.PolitiquePrixCode)
                                .LimitePolitiquePrix.ListeLimiteCondition.Single(c => c.ProduitFinancier == "CRED");
            affaire.NotifyPropertyChange(x => x.DureeSouhaitee, limite.DureeMaxi.Value + 24);
            Assert.Contains("La durée de financement ne peut pas dépasser " + limite.DureeMaxi + " mois.", demande.MetaDonneesValidation.GetErreurs());

            // The duration, mandatory in a duration approach, is reported as missing once emptied.
            var duree = new Expression<Func<IDemande, object>>[] { d => d.DureeSouhaitee };
            Assert.True(affaire.GestionProprietesGetMetaDonnees(duree).Get(duree[0]).EstObligatoireEtSaisie);
            affaire.NotifyPropertyChange(x => x.DureeSouhaitee, null);
            var meta = affaire.GestionProprietesGetMetaDonnees(duree).Get(duree[0]);
            Assert.True(meta.EstObligatoire);
            Assert.False(meta.EstObligatoireEtSaisie);
        }

        [Fact]
        public void UneAnciennePlaqueAUnChiffreEstAcceptee()
        {
            var affaire = NouvelleAffaire("CRED", 36);

            // An old-format plate may carry one to four digits: "7 AB 75" passes the plate rule like "1234 AB 75".
            affaire.NotifyPropertyChange(x => x.Bien.Immatriculation, "7AB75");
            Assert.DoesNotContain("L'immatriculation saisie est invalide.", affaire.Demande.MetaDonneesValidation.GetErreurs());
            affaire.NotifyPropertyChange(x => x.Bien.Immatriculation, "7AB7");
            Assert.Contains("L'immatriculation saisie est invalide.", affaire.Demande.MetaDonneesValidation.GetErreurs());
        }
    }
}
