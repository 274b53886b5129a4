namespace Pribenia.Telefi.Bo.Propositions {
    using System.Xml.Serialization;
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class PribeniaDonneesDossierDonneesFinancieresTarifFraisDossierEcheances {
        
        private short[] fraisDossierEcheanceField;
        
        private short nombreField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("FraisDossierEcheance")]
        public short[] FraisDossierEcheance {
            get {
                return this.fraisDossierEcheanceField;
            }
            set {
                this.fraisDossierEcheanceField = value;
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
    }
}
