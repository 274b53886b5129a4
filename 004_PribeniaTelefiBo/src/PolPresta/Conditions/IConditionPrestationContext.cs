/*
 * Read-only view of a request, which prestation conditions test through
 * IConditionPrestation.Tester. It carries vehicle, financing and third-party figures along with
 * reference codes. It has getters only, so evaluating a condition cannot change the request.
 */
namespace Pribenia.Telefi.Bo.PolPresta.Conditions
{
    /// <summary>
    /// Données de la demande sur lesquelles les conditions de prestation sont évaluées
    /// </summary>
    public interface IConditionPrestationContext
    {
        int? AgeBienDebutFinancement { get; }

        int AgeTiersMaxi { get; }

        int AgeTiersMini { get; }

        double Apport { get; }

        bool BienImmatriculable { get; }

        string CategorieAffaire { get; }

        string CodeApe { get; }

        string CodeGamme { get; }

        string CodeEnergie { get; }

        string CodeMarche { get; }

        string CodeMarque { get; }

        string CodeNature { get; }

        string CodeProduitCommercial { get; }

        string CodeReseau { get; }

        string CodeSegmentMIREREX { get; }

        string CodeSegmentPRS { get; }

        string CodeSocieteGestion { get; }

        string CodeSousTypeTiers { get; }

        string CodeUsageBien { get; }

        /// <summary>
        /// Nullable members may have no value for a request. A lifted comparison such as Cylindree
        /// &gt; 125 is then false rather than an error.
        /// </summary>
        int? Cylindree { get; }

        int Duree { get; }

        int GarantieConstructeur { get; }

        int? KmCompteur { get; }

        int? KTMA { get; }

        double? MontantBaseLocative { get; }

        double PrixVenteTtc { get; }

        double? Ptac { get; }

        int? PuissanceFiscale { get; }
    }
}
