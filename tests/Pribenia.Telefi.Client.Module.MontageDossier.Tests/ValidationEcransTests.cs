/*
 * Tests the parties-step screen validators of the workstation, each picked by its validator type
 * out of every registered IEcranValidateur. A test changes the workstation's request, calls
 * PeutQuitterEcran, then checks the out flags and the error lines gathered in Poste.Erreurs. Error
 * lines pile up across calls within one test, so later assertions list or count every line logged
 * so far. xUnit builds a new instance for each test, and Dispose releases its Poste, so requests
 * and errors do not carry over from one test to the next.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTransfertDossier;
using Pribenia.Telefi.Client.Module.GestionPorteFeuille.Tests;
using Pribenia.Telefi.Client.Module.MontageDossier.Services.GestionValidationEcrans;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects;
using Xunit;

namespace Pribenia.Telefi.Client.Module.MontageDossier.Tests
{
    /// <summary>
    /// The screen validators of the parties step, as the component discovery registers them, on the file of
    /// the workstation: what keeps the step from passing, and the line the business logger gets.
    /// </summary>
    public class ValidationEcransTests : IDisposable
    {
        /// <summary>
        /// The field initializer runs before the constructor body, so the container already exists
        /// when the constructor resolves the validator.
        /// </summary>
        private readonly Poste Poste = new Poste();

        public ValidationEcransTests()
        {
            // Single throws if no validator, or more than one, is registered with the Tiers01
            // type, so a missing or doubled registration fails here.
            ValidateurClient = Poste.Conteneur.ResolveAll<IEcranValidateur>().Single(v => v.Type == EcranValidateurType.Tiers01);
        }

        private IEcranValidateur ValidateurClient { get; }

        private DemandeLocal Demande => Poste.Demande;

        /// <summary>
        /// The property is read again on each access, so every assertion sees the lines logged up
        /// to that point.
        /// </summary>
        private IEnumerable<string> Erreurs => Poste.Erreurs;

        public void Dispose()
        {
            Poste.Dispose();
        }

        [Fact]
        public void UnClientSansNomNePassePasLEtapeTiersEtLeValidateurDitPourquoi()
        {
            Assert.True(ValidateurClient.EstEcranValidateurTypePourTiers());

            // Even with an empty name, the call returns true and precedent is true; only suivant
            // carries the refusal, and exactly one line explains it.
            Assert.True(ValidateurClient.PeutQuitterEcran(Demande, out var precedent, out var suivant));
            Assert.True(precedent);
            Assert.False(suivant);
            Assert.Equal(new[] { "demande.contractant.nom ou demande.contractant.prenom : vide" }, Erreurs);

            // Once the name is set, suivant turns true and nothing new is logged, so Erreurs still
            // holds only the first call's line.
            Demande.Contractant.Nom = "Martin";
            ValidateurClient.PeutQuitterEcran(Demande, out precedent, out suivant);
            Assert.True(suivant);
            Assert.Single(Erreurs);
        }

        [Fact]
        public void LAdresseDuClientEtSesCoordonneesSontExigeesAvantSonIdentite()
        {
            // The name is set first so that the only failures below come from the address and
            // phone rules.
            Demande.Contractant.Nom = "Martin";

            // Connected, a French address needs its postcode and city; abroad, the entered ones are required.
            Demande.Contractant.Adresse.VilleSaisie = null;
            // With a null entered city and the default country, the French branch fails on its
            // postcode-or-city rule.
            ValidateurClient.PeutQuitterEcran(Demande, out _, out var suivant);
            Assert.False(suivant);
            // Changing the country code moves the check to the foreign branch, which still fails
            // because the entered city is missing.
            Demande.Contractant.Adresse.Pays = Faux.De<IPays>(("get_Code", i => "BE"));
            ValidateurClient.PeutQuitterEcran(Demande, out _, out suivant);
            Assert.False(suivant);
            Demande.Contractant.Adresse.VilleSaisie = "Bruxelles";

            // The holder of the file must give a mobile phone.
            Demande.Contractant.TelPortable = "";
            // An empty phone string is refused just like a missing one.
            ValidateurClient.PeutQuitterEcran(Demande, out _, out suivant);
            Assert.False(suivant);

            // Each failed address check logs two lines, the specific rule first and then the
            // generic invalid-address line, in the order of the calls.
            Assert.Equal(new[]
            {
                "FR - Codepostal OU ville vide", "demande.contractant.adresse : invalide",
                "ETR - Codepostal OU ville vide", "demande.contractant.adresse : invalide",
                "[Tiers]demande.contractant.TelPortable : vide"
            }, Erreurs);
        }

        [Fact]
        public void UnClientMineurALaDateDuProgrammeNePassePasLEtapeDeSonIdentite()
        {
            // The identity checks live in the Tiers02 validator, which is resolved separately
            // because the field only holds Tiers01.
            var validateur = Poste.Conteneur.ResolveAll<IEcranValidateur>().Single(v => v.Type == EcranValidateurType.Tiers02);

            // The client turns 18 on 10 December 2026, after the program's date (1 December 2026): still a minor.
            Demande.Contractant.Nom = "Martin";
            Demande.Contractant.DateNaissance = new DateTime(2008, 12, 10);
            validateur.PeutQuitterEcran(Demande, out _, out var suivant);
            Assert.False(suivant);
            // Like the phone line, the age line starts with its rule group in brackets.
            Assert.Equal(new[] { "[PPNS et PP]demande.contractant.age < 18 ans" }, Erreurs);
        }

        [Fact]
        public void AvecLIbanEtLeBicLeBicDuClientEstExigeSurLEcranDesInformationsFinancieres()
        {
            var validateur = Poste.Conteneur.ResolveAll<IEcranValidateur>().Single(v => v.Type == EcranValidateurType.Tiers08);
            var stopRib = "NON";
            // The lambda captures stopRib, so changing the local between calls switches the mode
            // without registering the fake again.
            Poste.FauxParametres.Quand("get_StopRIB", i => Faux.De<IParametre>(("get_Value", v => stopRib)));

            // With the RIB entry, the BIC is not asked for; with IBAN/BIC entry, the client's BIC is.
            validateur.PeutQuitterEcran(Demande, out _, out var suivant);
            // "NON" keeps RIB entry, where no BIC is asked for, so the screen passes with an empty
            // BIC.
            Assert.True(suivant);
            stopRib = "OUI";
            validateur.PeutQuitterEcran(Demande, out _, out suivant);
            // "OUI" switches to IBAN/BIC entry, so the empty BIC now blocks the next step with one
            // line.
            Assert.False(suivant);
            Assert.Equal(new[] { "[StopRIB]demande.contractant.coordonneesBancaires.bic : vide" }, Erreurs);

            // Giving the client a BIC with a code lets the screen pass again.
            Demande.Contractant.CoordonneesBancaires.Bic = Faux.De<IBIC>(("get_Code", i => "BNORFRPPXXX"));
            validateur.PeutQuitterEcran(Demande, out _, out suivant);
            Assert.True(suivant);
        }
    }
}
