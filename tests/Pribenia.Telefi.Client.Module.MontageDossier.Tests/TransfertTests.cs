using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using Castle.MicroKernel.Lifestyle;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Client.Infrastructure.Exceptions;
using Pribenia.Telefi.Client.Module.MontageDossier.Services;
using Xunit;

namespace Pribenia.Telefi.Client.Module.MontageDossier.Tests
{
    /// <summary>
    /// Transfer of the file to the agency, as the transfer screen starts it: the file manager and the transfer
    /// manager resolved from the workstation's container; the server answers the save, the check before transfer,
    /// the start of the transfer and then the status it is polled for.
    /// </summary>
    public class TransfertTests : IDisposable
    {
        private readonly Poste Poste = new Poste();
        private readonly List<string> Evenements = new List<string>();
        private readonly ManualResetEventSlim Termine = new ManualResetEventSlim();
        private readonly TransfertTarificationVersAgenceManager Transfert;
        private readonly GestionnaireAffaire Affaire;
        private TransfertVersAgenceTermineEventArgs Resultat;

        public TransfertTests()
        {
            // Wait between two status requests and longest wait: the parameters' defaults (5 s, 90 s) in hundredths.
            Poste.FauxParametres.Quand("GetParametreValue", i => (double)i.Arguments[1] / 100);
            Poste.FauxServeur.Quand("MontageDossierSauvegardeTarification", i => new TarifBOWrapper(new Tarif { IdTarification = 4521 }, (Utilisateur)i.Arguments[0]));
            Poste.Demande.Contractant.Nom = "Martin";

            Affaire = Poste.Conteneur.Resolve<GestionnaireAffaire>();
            Transfert = Poste.Conteneur.Resolve<TransfertTarificationVersAgenceManager>();
            Transfert.TransfertVersAgenceTarificationSauvegardee += (s, e) => Evenements.Add("sauvegardée n° " + Poste.Demande.Tarif.Identifiants.Id);
            Transfert.TransfertVersAgenceDemarre += (s, e) => Evenements.Add("démarré");
            Transfert.TransfertVersAgenceTermine += (s, e) =>
            {
                Resultat = e;
                Termine.Set();
            };
        }

        public void Dispose()
        {
            Poste.Dispose();
        }

        private IEnumerable<long> TarifsDe(string operation) => Poste.FauxServeur.AppelsDe(operation).Select(a => ((TarifIdentifiant)a[1]).Id);

        [Fact]
        public void LeDossierSauvegardeEstControlePuisTransfereEtLaPreconisationRevientDeLAgence()
        {
            var statuts = new Queue<RetourPreconisation>(new[]
            {
                new RetourPreconisation { LibellePreconisation = "NON PRETE" },
                new RetourPreconisation { LibellePreconisation = "ACCORD", CodeStatutTarification = "TRANSFERE" }
            });
            Poste.FauxServeur.Quand("MontageDossierGetTransfertVersAgenceStatut", i => statuts.Dequeue());

            Transfert.DemarreTransfertTarificationVersAgence(Affaire);

            Assert.True(Termine.Wait(TimeSpan.FromSeconds(10)));
            Assert.Equal(new[] { "sauvegardée n° 4521", "démarré" }, Evenements);
            Assert.Equal(new long[] { 4521 }, TarifsDe("MontageDossierControlerAvantTransfertAgence"));
            Assert.Equal(new long[] { 4521 }, TarifsDe("MontageDossierDemarreTransfertVersAgenceOneWay"));
            Assert.Equal(2, TarifsDe("MontageDossierGetTransfertVersAgenceStatut").Count());
            Assert.True(Resultat.AffaireTransferee);
            Assert.False(Resultat.EstEnErreur);
            Assert.Equal("TRANSFERE", Resultat.RetourPreconisation.CodeStatutTarification);
        }

        [Fact]
        public void UnDossierRefuseAuControleNEstPasTransfereEtUnePreconisationTropLongueArreteLAttente()
        {
            Poste.FauxServeur.Quand("MontageDossierControlerAvantTransfertAgence", i => throw new FaultException("Le dossier n'a pas de pièce d'identité."));

            Assert.Throws<FaultException>(() => Transfert.DemarreTransfertTarificationVersAgence(Affaire));

            Assert.True(Termine.IsSet);
            Assert.False(Resultat.AffaireTransferee);
            Assert.Equal("Le dossier n'a pas de pièce d'identité.", Resultat.Message);
            Assert.Empty(TarifsDe("MontageDossierDemarreTransfertVersAgenceOneWay"));

            // The agency never gives its recommendation: the wait stops at the longest wait, in error.
            Termine.Reset();
            Poste.FauxServeur.Quand("MontageDossierControlerAvantTransfertAgence", i => null)
                             .Quand("MontageDossierGetTransfertVersAgenceStatut", i => new RetourPreconisation { LibellePreconisation = "NON PRETE" });
            Transfert.DemarreTransfertTarificationVersAgence(Affaire);

            Assert.True(Termine.Wait(TimeSpan.FromSeconds(10)));
            Assert.True(Resultat.EstEnErreur);
            Assert.False(Resultat.AffaireTransferee);
            Assert.StartsWith("Le délai d'attente de la préconisation est dépassé", Resultat.Message);
            Assert.Equal(18, TarifsDe("MontageDossierGetTransfertVersAgenceStatut").Count());
        }

        [Fact]
        public void UnePreconisationDejaPreteNEstDonneeQueSiLeStatutLaRenvoie()
        {
            // The server answers the save with its business code "recommendation already ready", so the status is
            // read at once; here the agency has not given it yet: the transfer ends in error, not as transferred.
            Poste.FauxServeur.Quand("MontageDossierSauvegardeTarification", i => throw new BusinessException("ServiceTelefi", "SauvegardeTarification", "OPV_1001", "La préconisation est déjà prête."))
                             .Quand("MontageDossierGetTransfertVersAgenceStatut", i => new RetourPreconisation { LibellePreconisation = "NON PRETE" });

            Transfert.DemarreTransfertTarificationVersAgence(Affaire);

            Assert.True(Termine.IsSet);
            Assert.False(Resultat.AffaireTransferee);
            Assert.True(Resultat.EstEnErreur);
            Assert.Single(Poste.FauxServeur.AppelsDe("MontageDossierGetTransfertVersAgenceStatut"));
            Assert.Empty(TarifsDe("MontageDossierDemarreTransfertVersAgenceOneWay"));
        }
    }
}
