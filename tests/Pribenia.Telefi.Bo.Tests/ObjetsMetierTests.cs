/*
 * Checks that PrestationRegleArbitrage.Tester weighs every arbitration rule in its list: the test
 * expects one failing rule to refuse the service even when a later rule in the list would accept
 * it.
 */
using System.Collections.Generic;
using Pribenia.Telefi.Bo.PolPresta;
using Pribenia.Telefi.Bo.PolPresta.Conditions;
using Pribenia.Telefi.Bo.Tarification;
using Xunit;

namespace Pribenia.Telefi.Bo.Tests
{
    /// <summary>
    /// The service arbitration test.
    /// </summary>
    public class ObjetsMetierTests
    {
        [Fact]
        public void UneRegleArbitrageRefuseeRefuseLaPrestationMemeSiLaDerniereAccepte()
        {
            // A duration of 48 lies outside the first rule's bounds (12 to 24) and inside the
            // second rule's (24 to 60).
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
            // Removing the refusing rule leaves only the 24 to 60 one, so the same context is now
            // accepted.
            prestationRegleArbitrage.ListeRegleArbitrage.RemoveAt(0);
            Assert.True(prestationRegleArbitrage.Tester(context));
        }
    }
}
