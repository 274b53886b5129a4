using System;
using System.Collections.Generic;
using System.Linq;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Bo.Tiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTransfertDossier;
using Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.ViewModels.PorteFeuille;
using Xunit;

namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.Tests
{
    /// <summary>
    /// The SEPA mandate screen: the payer's bank details entered, checked and saved, then the
    /// mandate signed.
    /// </summary>
    public class MandatTests
    {
        private const string Iban = "FR7610207000010000000000000";

        [Fact]
        public void LesCoordonneesBancairesSaisiesSontControleesEnregistreesPuisLeMandatEstSigne()
        {
            var poste = new Poste(Poste.NouvelUtilisateur());
            var tarif = new Tarif { IdTarification = 61, DateCreation = Poste.Maintenant.AddDays(-10) };
            tarif.Contractant.Tiers = new TiersParticulier { Nom = "Durand", Prenom = "Paul" };
            tarif.Contractant.IsPayeur = true;
            tarif.ListMandats = new List<Mandat>
            {
                new Mandat { IdMandat = 7, NoRum = "RUM7", DateCreation = Poste.Maintenant.AddDays(-1), ListMandatsHisto = new List<MandatHisto> { new MandatHisto { CodeStatut = "ETU", DateCreation = Poste.Maintenant.AddDays(-1) } } }
            };
            poste.FauxServeur
                .Quand("MontageDossierGetChargementTarifBO", i => new TarifBOWrapper(tarif, poste.Utilisateur))
                .Quand("ObtenirBicDepuisIban", i => (string)i.Arguments[1] == Iban ? new[] { "CCBPFRPPXXX" } : new string[0])
                .Quand("MontageDossierDemandeControleDonneesBancaires", i =>
                {
                    var couples = (List<KeyValuePair<string, string>>)i.Arguments[1];
                    return couples.SequenceEqual(new[] { new KeyValuePair<string, string>(Iban, "CCBPFRPPXXX") })
                        ? new RetourControleDonneesBancaires { Items = new List<RetourItemControleDonneesBancaires> { new RetourItemControleDonneesBancaires { CodeBanque = "10207", CodeGuichet = "00001" } } }
                        : new RetourControleDonneesBancaires { MessageErreurs = new List<string> { "IBAN et BIC incompatibles" } };
                })
                .Quand("PorteFeuilleEnregistrerInformationsBancaires", i => true);
            var codeBanque = Faux.De<ICodeBanque>();
            var banque = Faux.De<IBanque>(("get_Libelle", i => "Banque Populaire Rives de Paris"), ("get_Ville", i => "Paris"));
            poste.FauxReferentiel
                .Quand("get_CodesBanque", i => Faux.De<ICodeBanqueContainer>(("Get", c => (string)c.Arguments[0] == "10207" ? codeBanque : null)))
                .Quand("get_Banques", i => Faux.De<IBanqueContainer>(("GetBanque", b => b.Arguments[0] == codeBanque && (string)b.Arguments[1] == "00001" ? banque : null)));
            poste.Contexte.DemarreGestionMandat(tarif.GetTarifIdentifiant(poste.Utilisateur));

            var ecran = new GestionMandatViewModel(poste.Contexte, poste.Referentiel, poste.Secours, poste.Shell, poste.LoggerMetier, poste.Global,
                poste.DateTime, new MandatListViewModel(Locateur.Instance), poste.CustomShutDown);
            ecran.Initialize();
            ecran.Activate();
            Assert.Equal("Durand Paul", ecran.Model.NomPrenomTiersPayeur);
            Assert.True(ecran.Model.PeutSaisirIBAN);

            // The IBAN brings its BIC, the pair is checked and the bank shown.
            ecran.Model.IBANSaisi = Iban;
            Assert.Equal("CCBPFRPPXXX", ecran.Model.CodeBICSaisi);
            Assert.Equal("Banque Populaire Rives de Paris", ecran.Model.ContractantBanqueNom);
            Assert.True(ecran.Model.SaisieInformationsBancairesValides);
            Assert.True(ecran.CanEnregistrer);

            // A BIC that doesn't go with the IBAN is refused.
            ecran.Model.CodeBICSaisi = "AGRIFRPPXXX";
            Assert.False(ecran.Model.SaisieInformationsBancairesValides);
            Assert.Equal(string.Empty, ecran.Model.ContractantBanqueNom);
            Assert.False(ecran.CanEnregistrer);
            ecran.Model.CodeBICSaisi = "CCBPFRPPXXX";

            ecran.Enregistrer();
            var enregistrement = poste.FauxServeur.AppelsDe("PorteFeuilleEnregistrerInformationsBancaires").Single();
            Assert.Equal(new object[] { 61L, "CCBPFRPPXXX", Iban }, enregistrement.Skip(1));

            var signature = Poste.Maintenant.Date;
            ecran.ModifierDateSignature(signature);
            ecran.SignerMandat();
            var signe = poste.FauxServeur.AppelsDe("PorteFeuilleMandatSignerMandat").Single();
            Assert.Equal(61L, signe[1]);
            Assert.Equal(signature, signe[2]);
        }
    }
}
