/*
 * Declares a buy-back commitment: forecast and buy-back mileage, overrun bands, amounts from two
 * valuations, the quotation reply with its request date, the financial product, the commitment
 * type and a support premium. Nullable values can stay unset.
 */
using System;
using System.Collections.Generic;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Bo.Biens;

namespace Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects
{
    public interface IEngagementReprise
    {
        Nullable<int> KilometragePrevisionnel { get; set; }
        Nullable<int> KilometrageReprise { get; set; }
        /// <summary>
        /// Get-only list, so bands are added to it rather than a new list being assigned.
        /// </summary>
        List<IDepassementKilometrage> ListDepassementKilometrage { get; }
        Nullable<double> MontantRepriseCYSATIX { get; set; }
        Nullable<double> MontantReprisePrevar { get; set; }
        IProduitFinancier ProduitFinancier { get; set; }
        ReponseCotation ReponseCotation { get; set; }
        DateTime? DateDemandeCotation { get; set; }
        ITypeEngagementReprise TypeEngagementReprise { get; set; }
        double? MontantPrimeSupport { get; set; }
    }


}
