namespace Pribenia.Telefi.Bo.Propositions {
    using System.Xml.Serialization;
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class PribeniaDonneesDossierDonneesFinancieresTarifPalier {
        
        private short nbEcheanceField;
        
        private bool nbEcheanceFieldSpecified;
        
        private double tauxField;
        
        private bool tauxFieldSpecified;
        
        private double montantField;
        
        private bool montantFieldSpecified;
        
        private double tauxAvecPPAField;
        
        private bool tauxAvecPPAFieldSpecified;
        
        private double montantAvecPPAField;
        
        private bool montantAvecPPAFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public short NbEcheance {
            get {
                return this.nbEcheanceField;
            }
            set {
                this.nbEcheanceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NbEcheanceSpecified {
            get {
                return this.nbEcheanceFieldSpecified;
            }
            set {
                this.nbEcheanceFieldSpecified = value;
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
        public double TauxAvecPPA {
            get {
                return this.tauxAvecPPAField;
            }
            set {
                this.tauxAvecPPAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TauxAvecPPASpecified {
            get {
                return this.tauxAvecPPAFieldSpecified;
            }
            set {
                this.tauxAvecPPAFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double MontantAvecPPA {
            get {
                return this.montantAvecPPAField;
            }
            set {
                this.montantAvecPPAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MontantAvecPPASpecified {
            get {
                return this.montantAvecPPAFieldSpecified;
            }
            set {
                this.montantAvecPPAFieldSpecified = value;
            }
        }
    }
}
