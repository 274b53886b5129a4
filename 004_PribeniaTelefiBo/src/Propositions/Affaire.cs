using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Pribenia.Telefi.Bo.Propositions
{
    [GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    [XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class Affaires
    {
        [System.Xml.Serialization.XmlElementAttribute("Affaire")]
        public Affaire[] Affaire { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class Affaire {

        private string propositionField;

        private string refExterneField;

        private string contractantField;

        private string dateCreationPropositionField;

        private string dureeFinancementField;

        private string marqueGammeModeleField;

        private string codeStatutPropositionField;

        public string Proposition {
            get {
                return this.propositionField;
            }
            set {
                this.propositionField = value;
            }
        }


        public string RefExterne {
            get {
                return this.refExterneField;
            }
            set {
                this.refExterneField = value;
            }
        }
        

        public string Contractant {
            get {
                return this.contractantField;
            }
            set {
                this.contractantField = value;
            }
        }

        public string DateCreationProposition {
            get {
                return this.dateCreationPropositionField;
            }
            set {
                this.dateCreationPropositionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string DureeFinancement {
            get {
                return this.dureeFinancementField;
            }
            set {
                this.dureeFinancementField = value;
            }
        }

        public string MarqueGammeModele {
            get {
                return this.marqueGammeModeleField;
            }
            set {
                this.marqueGammeModeleField = value;
            }
        }
        
        public string CodeStatutProposition {
            get {
                return this.codeStatutPropositionField;
            }
            set {
                this.codeStatutPropositionField = value;
            }
        }
    }
}
