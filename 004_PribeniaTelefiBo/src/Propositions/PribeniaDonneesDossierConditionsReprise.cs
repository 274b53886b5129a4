namespace Pribenia.Telefi.Bo.Propositions {
    using System.Xml.Serialization;
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class PribeniaDonneesDossierConditionsReprise {
        
        private double montantRepriseField;
        
        private bool montantRepriseFieldSpecified;
        
        private long kmMaxRepriseField;
        
        private bool kmMaxRepriseFieldSpecified;
        
        private PribeniaDonneesDossierConditionsRepriseAjustementsReprise ajustementsRepriseField;
        
        /// <remarks/>
        public double MontantReprise {
            get {
                return this.montantRepriseField;
            }
            set {
                this.montantRepriseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MontantRepriseSpecified {
            get {
                return this.montantRepriseFieldSpecified;
            }
            set {
                this.montantRepriseFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long KmMaxReprise {
            get {
                return this.kmMaxRepriseField;
            }
            set {
                this.kmMaxRepriseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KmMaxRepriseSpecified {
            get {
                return this.kmMaxRepriseFieldSpecified;
            }
            set {
                this.kmMaxRepriseFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public PribeniaDonneesDossierConditionsRepriseAjustementsReprise AjustementsReprise {
            get {
                return this.ajustementsRepriseField;
            }
            set {
                this.ajustementsRepriseField = value;
            }
        }
    }
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class PribeniaDonneesDossierConditionsRepriseAjustementsReprise {
        
        private PribeniaDonneesDossierConditionsRepriseAjustementsRepriseAjustementReprise[] ajustementRepriseField;
        
        private string libelleUniteField;
        
        /// <remarks/>
        public PribeniaDonneesDossierConditionsRepriseAjustementsReprise() {
            this.libelleUniteField = "100 km";
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AjustementReprise")]
        public PribeniaDonneesDossierConditionsRepriseAjustementsRepriseAjustementReprise[] AjustementReprise {
            get {
                return this.ajustementRepriseField;
            }
            set {
                this.ajustementRepriseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("100 km")]
        public string LibelleUnite {
            get {
                return this.libelleUniteField;
            }
            set {
                this.libelleUniteField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class PribeniaDonneesDossierConditionsRepriseAjustementsRepriseAjustementReprise {
        
        private long repriseBorneInfField;
        
        private bool repriseBorneInfFieldSpecified;
        
        private long repriseBorneSupField;
        
        private bool repriseBorneSupFieldSpecified;
        
        private double repriseMontantAjustementField;
        
        private bool repriseMontantAjustementFieldSpecified;
        
        private KSLBooleen repriseRemboursementField;
        
        /// <remarks/>
        public PribeniaDonneesDossierConditionsRepriseAjustementsRepriseAjustementReprise() {
            this.repriseRemboursementField = KSLBooleen.N;
        }
        
        /// <remarks/>
        public long RepriseBorneInf {
            get {
                return this.repriseBorneInfField;
            }
            set {
                this.repriseBorneInfField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RepriseBorneInfSpecified {
            get {
                return this.repriseBorneInfFieldSpecified;
            }
            set {
                this.repriseBorneInfFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long RepriseBorneSup {
            get {
                return this.repriseBorneSupField;
            }
            set {
                this.repriseBorneSupField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RepriseBorneSupSpecified {
            get {
                return this.repriseBorneSupFieldSpecified;
            }
            set {
                this.repriseBorneSupFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public double RepriseMontantAjustement {
            get {
                return this.repriseMontantAjustementField;
            }
            set {
                this.repriseMontantAjustementField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RepriseMontantAjustementSpecified {
            get {
                return this.repriseMontantAjustementFieldSpecified;
            }
            set {
                this.repriseMontantAjustementFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(KSLBooleen.N)]
        public KSLBooleen RepriseRemboursement {
            get {
                return this.repriseRemboursementField;
            }
            set {
                this.repriseRemboursementField = value;
            }
        }
    }
}
