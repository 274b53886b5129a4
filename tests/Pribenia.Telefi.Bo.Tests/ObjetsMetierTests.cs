using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using Pribenia.Telefi.Bo.PolPresta;
using Pribenia.Telefi.Bo.PolPresta.Conditions;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Bo.Tiers;
using Xunit;

namespace Pribenia.Telefi.Bo.Tests
{
    /// <summary>
    /// Business objects as the data contract carries them, and the service arbitration test.
    /// </summary>
    public class ObjetsMetierTests
    {
        private static T RoundTrip<T>(T objet)
        {
            var serializer = new DataContractSerializer(typeof(T));
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, objet);
                stream.Position = 0;
                return (T)serializer.ReadObject(stream);
            }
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

        [Fact]
        public void UneRegleArbitrageRefuseeRefuseLaPrestationMemeSiLaDerniereAccepte()
        {
            var context = new DefaultConditionPrestationContext(new Tarif { Duree = 48 }, null, 0, 0);
            var prestationRegleArbitrage = new PrestationRegleArbitrage
            {
                Prestation = new Prestation(),
                ListeRegleArbitrage = new List<RegleArbitrage>
                {
                    new RegleArbitrageDureeFinancement { BorneMini = 12, BorneMaxi = 24 },
                    new RegleArbitrageDureeFinancement { BorneMini = 24, BorneMaxi = 60 }
                }
            };

            Assert.False(prestationRegleArbitrage.Tester(context));
            prestationRegleArbitrage.ListeRegleArbitrage.RemoveAt(0);
            Assert.True(prestationRegleArbitrage.Tester(context));
        }
    }
}
