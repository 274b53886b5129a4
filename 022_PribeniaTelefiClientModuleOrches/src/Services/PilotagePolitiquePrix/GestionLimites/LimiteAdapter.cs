/*
 * Flattens one LimiteConditions into the plain codes and Range bands that the ILimiteFiltre
 * implementations query, and keeps a reference to the source object so that LimiteFiltreRunner can
 * turn surviving adapters back into LimiteConditions. The first constructor chains to the second
 * with the source's fields, then stores the source; the second builds each band from a nullable
 * min and max. Setters are protected, so values stay fixed once built unless a subclass changes
 * them.
 */
using System.Collections.Generic;
using Pribenia.Telefi.Bo.PolPrix;
using Pribenia.Telefi.Client.Infrastructure.Common;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix.GestionLimites
{
    public class LimiteAdapter
    {
        #region Constructors

        /// <summary>
        /// LimiteFiltreRunner builds one adapter per input limit with this constructor; the chained
        /// constructor copies the fields before this body runs, so LimiteConditions is set last.
        /// </summary>
        public LimiteAdapter(LimiteConditions limiteConditions)
            : this(limiteConditions.CodeNatureBien, limiteConditions.ProduitCommercial, limiteConditions.ProduitFinancier,
                limiteConditions.AgeMini, limiteConditions.AgeMaxi,
                limiteConditions.CylindreeMini, limiteConditions.CylindreeMaxi,
                limiteConditions.PrixAchatMini, limiteConditions.PrixAchatMaxi,
                limiteConditions.KmMini, limiteConditions.KmMaxi,
                limiteConditions.TypeEngagementReprise, limiteConditions.TypeTarifcation, limiteConditions.CodeUsageBien, 
                limiteConditions.FiltreUtilisation, limiteConditions.ListCodeSousTypeTiers)
        {
            LimiteConditions = limiteConditions;
        }

        /// <summary>
        /// An adapter built directly through this constructor keeps a null LimiteConditions; only
        /// the other constructor sets it.
        /// </summary>
        public LimiteAdapter(string natureCode, string produitCommercialCode, string produitFinancierCode,
            int? trancheAgeBienMini, int? trancheAgeBienMaxi,
            int? trancheCylindreeMini, int? trancheCylindreMaxi,
            double? trancheMontantPrixAchatMini, double? trancheMontantPrixAchatMaxi,
            int? trancheKilometrageAnnuelMini, int? trancheKilometrageAnnuelMaxi,
            string typeEngagementRepriseCode, string typeTarificationCode, string typeUsageCode, string typeUtilisation,
            IList<string> listCodeSousTypeTiers)
        {
            NatureCode = natureCode;
            ProduitCommercialCode = produitCommercialCode;
            ProduitFinancierCode = produitFinancierCode;
            // Each band keeps both nullable bounds; the band filters treat a band whose min and
            // max are both infinite as no restriction and otherwise call IsInRange.
            TrancheAgeBien = new Range<int>(trancheAgeBienMini, trancheAgeBienMaxi);
            TrancheCylindree = new Range<int>(trancheCylindreeMini, trancheCylindreMaxi);
            TrancheMontantPrixAchat = new Range<double>(trancheMontantPrixAchatMini, trancheMontantPrixAchatMaxi);
            TrancheKilometrageAnnuel = new Range<int>(trancheKilometrageAnnuelMini, trancheKilometrageAnnuelMaxi);
            TypeEngagementRepriseCode = typeEngagementRepriseCode;
            TypeTarificationCode = typeTarificationCode;
            TypeUsageCode = typeUsageCode;
            TypeUtilisationCode = typeUtilisation;
            // The list reference is stored, not copied, so later changes to the source list show
            // through here; a null or empty list means no sub-type restriction in
            // LimiteFiltreParSousTypeTiers.
            ListCodeSousTypeTiers = listCodeSousTypeTiers;
        }

        #endregion

        #region Properties

        public string NatureCode { get; protected set; }

        public string ProduitCommercialCode { get; protected set; }

        public string ProduitFinancierCode { get; protected set; }

        public Range<int> TrancheAgeBien { get; protected set; }

        public Range<int> TrancheCylindree { get; protected set; }

        public Range<double> TrancheMontantPrixAchat { get; protected set; }

        public Range<int> TrancheKilometrageAnnuel { get; protected set; }

        public string TypeEngagementRepriseCode { get; protected set; }

        public string TypeTarificationCode { get; protected set; }

        public string TypeUsageCode { get; protected set; }

        public string TypeUtilisationCode { get; protected set; }

        public LimiteConditions LimiteConditions { get; protected set; }

        public IList<string> ListCodeSousTypeTiers { get; protected set; }

        #endregion
    }
}
