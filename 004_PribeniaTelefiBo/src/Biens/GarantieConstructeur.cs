using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Biens
{
    /// <summary>
    /// Entité relationnelle GarantieConstructeur
    /// </summary>
    /// <remarks>
    /// Avec NH on autorise un accès publique en lecture seul via UnsafeProperty.<br/>
    /// Les mappages des propriétés DataMember sont en surcharge même si les constantes équivalent sont les mêmes.
    /// </remarks>
    [DataContract(Namespace = "")]
    public class GarantieConstructeur
    {
        #region Propriétés

        /// <summary>
        /// Retourne ou stocke le numéro d'identifiant pour le marché et la marque. #Clé#
        /// </summary>
        [DataMember]
        public virtual PairIdComponent Id { get; set; }

        /// <summary>
        /// Retourne ou stocke la durée de garantie constructeur ou il y a une rupture tarifaire
        /// </summary>
        [DataMember]
        public virtual int Garantie { get; set; }

        /// <summary>
        /// Retourne ou stocke le code du marché
        /// </summary>
        public string CodeMarche
        {
            // Not a DataMember, so it is derived from the composite key Id. It returns null when
            // Id is absent. The cast throws if Key1 holds a non-string value.
            get { return Id != null ? (string)Id.Key1 : null; }
            set
            {
                // Id is created on first write, so CodeMarche and CodeMarque can be set in either
                // order into the same key.
                if (Id == null)
                {
                    Id = new PairIdComponent();
                }
                Id.Key1 = value;
            }
        }

        /// <summary>
        /// Retourne ou stocke le code de la marque
        /// </summary>
        public string CodeMarque
        {
            // Reads the second half of the composite key. It returns null when Id is absent, and
            // the cast throws if Key2 is not a string.
            get { return Id != null ? (string)Id.Key2 : null; }
            set
            {
                if (Id == null)
                {
                    Id = new PairIdComponent();
                }
                Id.Key2 = value;
            }
        }
        #endregion
    }
}
