using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Pribenia.Telefi.Bo.SignatureElectronique
{

    /// <summary>
    /// Enumération des types de documents contenus dans le service de signature électronique 
    /// </summary>
    [DataContract(Namespace = "")]
    public enum TypesDocument
    {
        /// <summary>
        /// Pièce d'identité
        /// NON UTILISE
        /// </summary>
        [EnumMember]
        PieceIdentite,

        /// <summary>
        /// Fiche d'information précontractuelle
        /// NON UTILISE
        /// </summary>
        [EnumMember]
        FicheInformationPrecontractuelle,

        /// <summary>
        /// Fiche de dialogue
        /// NON UTILISE
        /// </summary>
        [EnumMember]
        FicheDialogue,

        /// <summary>
        /// Offre préalable dématérialisée
        /// mais qui sera imprimée quand même par le client
        /// </summary>
        [EnumMember]
        OffrePrealable,

        /// <summary>
        /// NON UTILISE
        /// </summary>
        [EnumMember]
        DocumentInformationEtConseilsPrealables,

        /// <summary>
        /// Notice d'information USUELLE
        /// </summary>
        [EnumMember]
        NoticeInformation,

        /// <summary>
        /// NON UTILISE
        /// </summary>
        [EnumMember]
        MandatSepa,

        /// <summary>
        /// NON UTILISE
        /// </summary>
        [EnumMember]
        ConventionDePreuve,

        /// <summary>
        /// NON UTILISE
        /// </summary>
        [EnumMember]
        SupportDurable,

        /// <summary>
        /// NON UTILISE
        /// </summary>
        [EnumMember]
        Dipa,

        /// <summary>
        /// NON UTILISE
        /// </summary>
        [EnumMember]
        CommencementExcecution,

        /// <summary>
        /// Members have no explicit values, so this one takes the next ordinal after
        /// CommencementExcecution. Inserting or reordering members above it shifts every later
        /// integer, so add new types only at the end.
        /// </summary>
        [EnumMember]
        QuestionnaireDeSanteSimplifie
    }
}
