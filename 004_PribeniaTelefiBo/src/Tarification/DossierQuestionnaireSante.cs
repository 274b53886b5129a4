/*
 * A serializable dossier that bundles a dossier number, category and product codes with one
 * BienQuestionnaireSante, one TarifQuestionnaireSante and a list of TiersQuestionnaireSante, so
 * that the whole case travels as one object.
 */
namespace Pribenia.Telefi.Bo.Tarification
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using Pribenia.Telefi.Bo.Biens;
    using Pribenia.Telefi.Bo.Tiers;

    [DataContract(Namespace = "")]
    public class DossierQuestionnaireSante
    {
        [DataMember]
        public string NumeroDossier { get; set; }

        [DataMember]
        public string CodeCategorieAffaire { get; set; }

        [DataMember]
        public string CodeProduitFinancier { get; set; }

        [DataMember]
        public BienQuestionnaireSante Bien { get; set; }

        [DataMember]
        public TarifQuestionnaireSante Tarif { get; set; }

        /// <summary>
        /// The list is not initialized here, so Tiers stays null until it is assigned, and callers
        /// must check before iterating.
        /// </summary>
        [DataMember]
        public List<TiersQuestionnaireSante> Tiers { get; set; }
    }
}
