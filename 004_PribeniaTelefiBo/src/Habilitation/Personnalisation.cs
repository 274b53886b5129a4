using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Habilitation
{
    /// <summary>
    /// Implements IExtensibleDataObject so unknown members from a newer contract survive a round
    /// trip.
    /// </summary>
    [DataContract(Namespace = "", IsReference = true)]
    public class Personnalisation : IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }

        [DataMember]
        public virtual bool IsImpressionRectoVerso { get; set; }

        /// <summary>
        /// Set --> Méthode utilisée UNIQUEMENT par le serveur (cf. Habilitation.NominatifNavigationActions)
        /// </summary>
        [DataMember]
        public virtual bool? LiensCapitalistiquesAvecEtablissementFinancier { set; get; }
        /// <summary>
        /// Paired with LiensCapitalistiquesAvecEtablissementFinancier; null on that flag means not
        /// yet set.
        /// </summary>
        [DataMember]
        public virtual string NomEtablissementFinancierAvecLienCapitalistique { get; set; }

        /// <summary>
        /// Set --> Méthode utilisée UNIQUEMENT par le serveur (cf. Habilitation.NominatifNavigationActions)
        /// </summary>
        [DataMember]
        public virtual bool? ChiffreAffaireAvecEtablissementFinancier { set; get; }
        /// <summary>
        /// Paired with ChiffreAffaireAvecEtablissementFinancier in the same way.
        /// </summary>
        [DataMember]
        public virtual string NomEtablissementFinancierAvecChiffreAffaire { get; set; }
    }
}
