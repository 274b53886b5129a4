using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Pribenia.Telefi.Bo.Propositions
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class Pribenia {
        public PribeniaDonneesDossier DonneesDossier
        {
            get;
            set;
        }
    }

    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public class PribeniaDonneesDossier
    {
        private KSLMonnaie libelleMonnaieField;
        private bool libelleMonnaieFieldSpecified;
        private KSLCodeTypeProduit codeTypeProduitField;
        private KSLCodeProduit codeProduitField;
        private KSLCodeMarche codeMarcheField;
        private string codeMarqueField;
        private KSLCodeSociete codeSocieteField;
        private KSLBooleen estScrivenerField;
        private KSLBooleen estVADField;
        private string libelleMarcheField;

        public PribeniaDonneesDossierOffre Offre { get; set; }
        public PribeniaDonneesDossierService Service { get; set; }
        public PribeniaDonneesDossierBien Bien { get; set; }
        public PribeniaDonneesDossierNbTiers NbTiers { get; set; }
        public PribeniaDonneesDossierClient Client { get; set; }

        [System.Xml.Serialization.XmlArrayItemAttribute("CoClient", IsNullable = false)]
        public PribeniaDonneesDossierCoClient[] CoClients { get; set; }

        [System.Xml.Serialization.XmlArrayItemAttribute("Caution", IsNullable = false)]
        public PribeniaDonneesDossierCaution[] Cautions { get; set; }

        public PribeniaDonneesDossierPayeur Payeur { get; set; }
        public PribeniaDonneesDossierFournisseur Fournisseur { get; set; }
        public PribeniaDonneesDossierApporteur Apporteur { get; set; }
        public PribeniaDonneesDossierRepreneur Repreneur { get; set; }
        public PribeniaDonneesDossierDonneesFinancieres DonneesFinancieres { get; set; }
        public PribeniaDonneesDossierConditionsReprise ConditionsReprise { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public KSLMonnaie LibelleMonnaie {
            get {
                return this.libelleMonnaieField;
            }
            set {
                this.libelleMonnaieField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LibelleMonnaieSpecified {
            get {
                return this.libelleMonnaieFieldSpecified;
            }
            set {
                this.libelleMonnaieFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public KSLCodeTypeProduit CodeTypeProduit {
            get {
                return this.codeTypeProduitField;
            }
            set {
                this.codeTypeProduitField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public KSLCodeProduit CodeProduit {
            get {
                return this.codeProduitField;
            }
            set {
                this.codeProduitField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public KSLCodeMarche CodeMarche {
            get {
                return this.codeMarcheField;
            }
            set {
                this.codeMarcheField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CodeMarque {
            get {
                return this.codeMarqueField;
            }
            set {
                this.codeMarqueField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public KSLCodeSociete CodeSociete {
            get {
                return this.codeSocieteField;
            }
            set {
                this.codeSocieteField = value;
            }
        }
        
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public KSLBooleen EstScrivener {
            get {
                return this.estScrivenerField;
            }
            set {
                this.estScrivenerField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public KSLBooleen EstVAD {
            get {
                return this.estVADField;
            }
            set {
                this.estVADField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LibelleMarche {
            get {
                return this.libelleMarcheField;
            }
            set {
                this.libelleMarcheField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class PribeniaDonneesDossierOffre {

        private System.DateTime dateDebutOffreField;

        private bool dateDebutOffreFieldSpecified;

        private System.DateTime dateFinOffreField;

        private bool dateFinOffreFieldSpecified;

        private string numPropositionField;

        private string numOffreField;

        private string numAffaireField;

        private string codeStatutAffaireField;

        private string libelleStatutAffaireField;

        private string codeCategorieAffaireField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DateDebutOffre {
            get {
                return this.dateDebutOffreField;
            }
            set {
                this.dateDebutOffreField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DateDebutOffreSpecified {
            get {
                return this.dateDebutOffreFieldSpecified;
            }
            set {
                this.dateDebutOffreFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DateFinOffre {
            get {
                return this.dateFinOffreField;
            }
            set {
                this.dateFinOffreField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DateFinOffreSpecified {
            get {
                return this.dateFinOffreFieldSpecified;
            }
            set {
                this.dateFinOffreFieldSpecified = value;
            }
        }
        
        public string NumProposition {
            get {
                return this.numPropositionField;
            }
            set {
                this.numPropositionField = value;
            }
        }
        
        public string NumOffre {
            get {
                return this.numOffreField;
            }
            set {
                this.numOffreField = value;
            }
        }
        
        public string NumAffaire {
            get {
                return this.numAffaireField;
            }
            set {
                this.numAffaireField = value;
            }
        }
        
        public string CodeStatutAffaire {
            get {
                return this.codeStatutAffaireField;
            }
            set {
                this.codeStatutAffaireField = value;
            }
        }
        
        public string LibelleStatutAffaire {
            get {
                return this.libelleStatutAffaireField;
            }
            set {
                this.libelleStatutAffaireField = value;
            }
        }
        
        public string CodeCategorieAffaire {
            get {
                return this.codeCategorieAffaireField;
            }
            set {
                this.codeCategorieAffaireField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class PribeniaDonneesDossierService {

        private KSLCodeService typeServiceField;

        private bool typeServiceFieldSpecified;

        private string codeServiceField;

        private string nomServiceField;

        private PribeniaDonneesDossierServiceAdresseService adresseServiceField;

        private PribeniaDonneesDossierServiceContactService contactServiceField;
        
        public KSLCodeService TypeService {
            get {
                return this.typeServiceField;
            }
            set {
                this.typeServiceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TypeServiceSpecified {
            get {
                return this.typeServiceFieldSpecified;
            }
            set {
                this.typeServiceFieldSpecified = value;
            }
        }
        
        public string CodeService {
            get {
                return this.codeServiceField;
            }
            set {
                this.codeServiceField = value;
            }
        }
        
        public string NomService {
            get {
                return this.nomServiceField;
            }
            set {
                this.nomServiceField = value;
            }
        }
        
        public PribeniaDonneesDossierServiceAdresseService AdresseService {
            get {
                return this.adresseServiceField;
            }
            set {
                this.adresseServiceField = value;
            }
        }
        
        public PribeniaDonneesDossierServiceContactService ContactService {
            get {
                return this.contactServiceField;
            }
            set {
                this.contactServiceField = value;
            }
        }
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class PribeniaDonneesDossierServiceAdresseService {

        private string numRueServiceField;

        private string adresse1ServiceField;

        private string adresse2ServiceField;

        private string codePostalServiceField;

        private string villeServiceField;

        private string paysServiceField;
        
        public string NumRueService {
            get {
                return this.numRueServiceField;
            }
            set {
                this.numRueServiceField = value;
            }
        }
        
        public string Adresse1Service {
            get {
                return this.adresse1ServiceField;
            }
            set {
                this.adresse1ServiceField = value;
            }
        }
        
        public string Adresse2Service {
            get {
                return this.adresse2ServiceField;
            }
            set {
                this.adresse2ServiceField = value;
            }
        }
        
        public string CodePostalService {
            get {
                return this.codePostalServiceField;
            }
            set {
                this.codePostalServiceField = value;
            }
        }
        
        public string VilleService {
            get {
                return this.villeServiceField;
            }
            set {
                this.villeServiceField = value;
            }
        }
        
        public string PaysService {
            get {
                return this.paysServiceField;
            }
            set {
                this.paysServiceField = value;
            }
        }
    }
}
