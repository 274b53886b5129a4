/*
 * Sends tarification objects through DataContractSerializer and checks the copy that comes back:
 * plain fields, the concrete types of the asset and the parties, the lookup of parties by role,
 * and the back reference from a party to its Tarif. It also checks how
 * TarificationAlertesManipulateur turns alert text values into status enums, including an unknown
 * code and an empty list. RoundTrip is the shared helper; each test builds a graph, passes it
 * through, and asserts on the result.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using Pribenia.Telefi.Bo;
using Pribenia.Telefi.Bo.Biens;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Bo.Tiers;
using Xunit;

namespace Pribenia.Telefi.Bo.Tests
{
    /// <summary>
    /// The tarification graph as it travels between the client, the local store and the server.
    /// </summary>
    public class TarifDataContractTests
    {
        /// <summary>
        /// Writes the object into memory and reads a new graph back. The serializer is built for
        /// the static type T, so a derived type inside the graph only comes back if the data
        /// contracts themselves declare it as a known type.
        /// </summary>
        private static T RoundTrip<T>(T objet)
        {
            var serializer = new DataContractSerializer(typeof(T));
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, objet);
                // Rewinds the stream after writing, because reading from the end position would
                // find no data.
                stream.Position = 0;
                return (T)serializer.ReadObject(stream);
            }
        }

        [Fact]
        public void UnTarifAvecTiersBienEtFinancementSeRelitIdentique()
        {
            // The asset and the parties are derived types, so the round trip checks that their
            // concrete types are kept.
            var tarif = new Tarif
            {
                IdTarification = 4711,
                NoAffaire = "AF-2026-001",
                Duree = 48,
                MontantAFinancerTTC = 18500.5,
                Apport = 2000,
                ProduitFinancement = new ProduitFinancement { IdProduitFinancement = 3, Libelle = "LOA" },
                Bien = new BienVehiculeMotorise
                {
                    Marque = new Marque("RE", "Renault", 24),
                    PrixAchatTTC = 20500.5,
                    PuissanceFiscale = 6,
                    KilometrageCompteur = 12000
                }
            };
            // The parties are set after construction. The copy that is read back is expected to
            // have each TiersTarification point to that copied Tarif.
            tarif.Contractant = new TiersTarification { Tiers = new TiersParticulier { Nom = "Martin", Prenom = "Claire" } };
            tarif.CoContractant = new TiersTarification { Tiers = new TiersEntreprise { RaisonSociale = "Garage du Lac" } };

            Tarif relu = RoundTrip(tarif);

            Assert.Equal(4711, relu.IdTarification);
            Assert.Equal("AF-2026-001", relu.NoAffaire);
            Assert.Equal(48, relu.Duree);
            Assert.Equal(18500.5, relu.MontantAFinancerTTC);
            Assert.Equal("LOA", relu.ProduitFinancement.Libelle);

            // The derived asset type and its referential values come back through the known types.
            var bien = Assert.IsType<BienVehiculeMotorise>(relu.Bien);
            Assert.Equal("RE", bien.Marque.Code);
            Assert.Equal("Renault", bien.Marque.Libelle);
            Assert.Equal(6, bien.PuissanceFiscale);

            // Parties are carried by role, with their derived types and the back reference to the
            // same Tarif instance.
            var contractant = Assert.IsType<TiersParticulier>(relu.Contractant.Tiers);
            Assert.Equal("Martin", contractant.Nom);
            // Same, not Equal: the party must refer to the very Tarif instance that was read. That
            // holds only if serialization keeps object references instead of writing a second
            // copy.
            Assert.Same(relu, relu.Contractant.Tarification);
            var coContractant = Assert.IsType<TiersEntreprise>(relu.CoContractant.Tiers);
            Assert.Equal("Garage du Lac", coContractant.RaisonSociale);
            // Caution was never set, so it must come back null.
            Assert.Null(relu.Caution);

            // Client modules look the contractor up under the other names of the same role.
            Assert.Same(relu.Contractant, relu.ListTiers.Single(t => t.TypeRoleTiers == ETypeRoleTiers.CONTRACTANT));
            Assert.Same(relu.CoContractant, relu.ListTiers.Single(t => t.TypeRoleTiers == ETypeRoleTiers.CoContractant));
        }

        [Fact]
        public void LesStatutsDesAlertesSontLusDepuisLeursCodes()
        {
            var alertes = new List<TarificationAlerte>
            {
                new TarificationAlerte { IdAlerte = "1", TextValue = "EN_COURS", Type = new TarificationAlerteType { Code = "TXT_ARCHI_STATUT" } },
                new TarificationAlerte { IdAlerte = "2", TextValue = "INCOMPATIBLE", Type = new TarificationAlerteType { Code = "TXT_GAGE_ERREUR" } },
                new TarificationAlerte { IdAlerte = "3", TextValue = "inconnue", Type = new TarificationAlerteType { Code = "TXT_GAGE_PRECO" } }
            };

            var manipulateur = new TarificationAlertesManipulateur(4711, alertes);

            Assert.Equal(EStatutArchivage.EnCours, manipulateur.StatutArchivageValeur);
            // The decision screen blocks the study on this status.
            Assert.Equal(EStatutErreurGage.NonResolvableEnLocal, manipulateur.StatutErreurGageValeur);
            // An unknown code falls back to the default given by the manipulator.
            Assert.Equal(EPreconisationGage.Aucune, manipulateur.PreconisationGageValeur);

            var sansAlerte = new TarificationAlertesManipulateur(4711, new List<TarificationAlerte>());
            // An empty alert list still gives a status for the pledge error: Aucun.
            Assert.Equal(EStatutErreurGage.Aucun, sansAlerte.StatutErreurGageValeur);
        }

        [Fact]
        public void UnResultatDeRechercheDeTarifsGardeSesTarifs()
        {
            var resultat = new TarifRechercheResultat { Total = 1, Tarifs = new List<TarifList> { new TarifList { IdTarification = 4711 } } };

            var relu = RoundTrip(resultat);

            Assert.Equal(4711, Assert.Single(relu.Tarifs).IdTarification);
        }

        [Fact]
        public void UnConseillerVoyageCommeIntervenant()
        {
            TiersIntervenant conseiller = new TiersConseiller { Id = 7, Nom = "Durand" };

            var relu = Assert.IsType<TiersConseiller>(RoundTrip(conseiller));

            Assert.Equal("Durand", relu.Nom);
            Assert.Equal(TiersConseiller.CODE_ROLE, relu.CodeRole);
        }
    }
}
