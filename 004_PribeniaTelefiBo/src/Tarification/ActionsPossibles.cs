/*
 * A serializable set of boolean flags, one per action (transfers, printing, electronic signature,
 * document access, archiving, notes, quotes, risk and identity checks, and others), where each
 * flag reports whether that action is allowed. Every property is virtual with a public getter and
 * setter, and there is no logic. Every flag defaults to false, so a new instance allows nothing
 * until flags are set.
 */
namespace Pribenia.Telefi.Bo.Tarification
{
    using System.Runtime.Serialization;

    /// <summary>
    /// With Namespace set to empty, the serialized elements carry no namespace URI. Unless Order is
    /// set, DataContractSerializer writes members in alphabetical order, not in declaration order.
    /// </summary>
    [DataContract(Namespace = "")]
    public class ActionsPossibles
    {
        /// <summary>
        /// A DataMember without a Name is serialized under the property name, so renaming any
        /// property here changes the wire format for existing clients.
        /// </summary>
        [DataMember]
        public virtual bool TransfertToAgence { get; set; }

        [DataMember]
        public virtual bool DupliquerTarification { get; set; }

        [DataMember]
        public virtual bool PasserSansSuite { get; set; }

        [DataMember]
        public virtual bool Reactiver { get; set; }

        [DataMember]
        public virtual bool EtudierAffaire { get; set; }

        /// <summary>
        /// Obsolete only raises compiler warnings for code that uses this property. Because it is
        /// still a DataMember, it is still serialized and deserialized like the other flags.
        /// </summary>
        [DataMember]
        [System.Obsolete]
        public virtual bool DemandePasserSansSuite { get; set; }

        [DataMember]
        public virtual bool ImprimerAccordFinancement { get; set; }

        [DataMember]
        public virtual bool ImprimerDocumentContractuel { get; set; }

        [DataMember]
        public virtual bool ImprimerDocumentContractuelEkip { get; set; }

        [DataMember]
        public virtual bool ImprimerLiasseLivraison { get; set; }

        [DataMember]
        public virtual bool ModifierAffaire { get; set; }

        [DataMember]
        public virtual bool ModifierServiceGestion { get; set; }

        [DataMember]
        public virtual bool ModifierGestionnaire { get; set; }

        [DataMember]
        public virtual bool EtudierOuiDefinitifAffaire { get; set; }

        [DataMember]
        public virtual bool SignerElectroniquementOffre { get; set; }

        [DataMember]
        public virtual bool InvaliderSE { get; set; }

        [DataMember]
        public virtual bool EnvoyerAccesSignatureElectroniqueAuCallCenter { get; set; }

        [DataMember]
        public virtual bool EnvoyerAccesSignatureElectroniqueAuClient { get; set; }

        [DataMember]
        public virtual bool AccederAVivaContact { get; set; }

        [DataMember]
        public virtual bool AccederATherefore { get; set; }

        [DataMember]
        public virtual bool AccederAGestionDoc { get; set; }

        [DataMember]
        public virtual bool DemanderArchivage { get; set; }

        [DataMember]
        public virtual bool EspaceDepotClientActiver { get; set; }

        [DataMember]
        public virtual bool EspaceDepotClientRenouveler{ get; set; }

        [DataMember]
        public virtual bool NotifierEvenement { get; set; }

        [DataMember]
        public virtual bool GererNotes { get; set; }

        [DataMember]
        public virtual bool EnvoyerDevis { get; set; }

        [DataMember]
        public virtual bool AfficherDevis { get; set; }

        [DataMember]
        public virtual bool Commander { get; set; }

        [DataMember]
        public virtual bool GererMandat { get; set; }

        [DataMember]
        public virtual bool EtudierRisque { get; set; }

        [DataMember]
        public virtual bool PrendreGage { get; set; }

        [DataMember]
        public virtual bool TransfertToEkip { get; set; }

        [DataMember]
        public virtual bool ControleContrat { get; set; }

        [DataMember]
        public virtual bool DebloquerPieceIdentite { get; set; }

        [DataMember]
        public virtual bool ValiderBeneficiairesEffectifs { get; set; }

        /// <summary>
        /// The serialized element name is this exact spelling, including its casing, so changing
        /// the name breaks clients that read or send it.
        /// </summary>
        [DataMember]
        public virtual bool Deblocagedossier { get; set; }
    }
}
