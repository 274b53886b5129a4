/*
 * Holds a tariff's buy-back commitment: planned and buy-back mileage, two buy-back amounts, the
 * quotation answer with its request date, the financial product, the commitment type, a support
 * premium and the list of mileage-overrun tiers.
 */
using System;
using System.Collections.Generic;

using Pribenia.Telefi.Bo.Biens;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects
{
    /// <summary>
    /// Engagement de reprise du tarif (kilométrages, cotation, paliers de dépassement kilométrique).
    /// </summary>
    public class EngagementRepriseLocal : IEngagementReprise
    {
        public EngagementRepriseLocal()
        {
            // The tier list is created here and is only readable from outside. Tiers are therefore
            // added to this instance's list, and the property is never null.
            ListDepassementKilometrage = new List<IDepassementKilometrage>();
        }

        public Nullable<int> KilometragePrevisionnel { get; set; }

        public Nullable<int> KilometrageReprise { get; set; }

        public List<IDepassementKilometrage> ListDepassementKilometrage { get; private set; }

        public Nullable<double> MontantRepriseCYSATIX { get; set; }

        public Nullable<double> MontantReprisePrevar { get; set; }

        public IProduitFinancier ProduitFinancier { get; set; }

        public ReponseCotation ReponseCotation { get; set; }

        public DateTime? DateDemandeCotation { get; set; }

        public ITypeEngagementReprise TypeEngagementReprise { get; set; }

        public double? MontantPrimeSupport { get; set; }
    }
}
