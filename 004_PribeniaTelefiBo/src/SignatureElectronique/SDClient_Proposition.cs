using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.SignatureElectronique
{
    /// <summary>
    /// Objet nécessaire pour l'affichage du support durable (Informations sur la préconisation)
    /// </summary>
    public class SDClient_Proposition
    {
        /// <summary>
        /// Emplacement dans l'application de préconisation : 1 (A = Maîtrise) 2 (B = Equilibre) 3 (C = Initiative).
        /// </summary>
        [DataMember]
        public virtual System.Nullable<SDClient_PropositionPrestation> Prestation { get; set; }
    }
}
