namespace Pribenia.Telefi.Bo.Propositions {
    using System.Xml.Serialization;
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class PribeniaDonneesDossierDonneesFinancieresTarifPrestations {
        
        private PribeniaDonneesDossierDonneesFinancieresTarifPrestationsPrestation[] prestationField;
        
        private short nombreField;
        
        private KSLBooleen facultativesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Prestation")]
        public PribeniaDonneesDossierDonneesFinancieresTarifPrestationsPrestation[] Prestation {
            get {
                return this.prestationField;
            }
            set {
                this.prestationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public short Nombre {
            get {
                return this.nombreField;
            }
            set {
                this.nombreField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public KSLBooleen Facultatives {
            get {
                return this.facultativesField;
            }
            set {
                this.facultativesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class PribeniaDonneesDossierDonneesFinancieresTarifPrestationsPrestation {
        
        private string codeField;
        
        private string libelleField;
        
        private string libelleSupplementaireField;
        
        private double montantField;
        
        private bool montantFieldSpecified;
        
        private double tauxField;
        
        private bool tauxFieldSpecified;
        
        private KSLTypePackagePrestation typePackagePrestationField;
        
        private bool typePackagePrestationFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Libelle {
            get {
                return this.libelleField;
            }
            set {
                this.libelleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LibelleSupplementaire {
            get {
                return this.libelleSupplementaireField;
            }
            set {
                this.libelleSupplementaireField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Montant {
            get {
                return this.montantField;
            }
            set {
                this.montantField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MontantSpecified {
            get {
                return this.montantFieldSpecified;
            }
            set {
                this.montantFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Taux {
            get {
                return this.tauxField;
            }
            set {
                this.tauxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TauxSpecified {
            get {
                return this.tauxFieldSpecified;
            }
            set {
                this.tauxFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public KSLTypePackagePrestation TypePackagePrestation {
            get {
                return this.typePackagePrestationField;
            }
            set {
                this.typePackagePrestationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TypePackagePrestationSpecified {
            get {
                return this.typePackagePrestationFieldSpecified;
            }
            set {
                this.typePackagePrestationFieldSpecified = value;
            }
        }
    }
}
