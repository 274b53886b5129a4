using System.Xml.Serialization;

namespace Pribenia.Telefi.Bo.Propositions
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class PribeniaDonneesDossierRepreneur
    {

        private string numTiersEkipRepreneurField;

        private string raisonSocialeRepreneurField;

        private PribeniaDonneesDossierRepreneurAdresseRepreneur adresseRepreneurField;

        /// <remarks/>
        public string NumTiersEkipRepreneur
        {
            get
            {
                return this.numTiersEkipRepreneurField;
            }
            set
            {
                this.numTiersEkipRepreneurField = value;
            }
        }

        /// <remarks/>
        public string RaisonSocialeRepreneur
        {
            get
            {
                return this.raisonSocialeRepreneurField;
            }
            set
            {
                this.raisonSocialeRepreneurField = value;
            }
        }

        /// <remarks/>
        public PribeniaDonneesDossierRepreneurAdresseRepreneur AdresseRepreneur
        {
            get
            {
                return this.adresseRepreneurField;
            }
            set
            {
                this.adresseRepreneurField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class PribeniaDonneesDossierRepreneurAdresseRepreneur
    {

        private string numRueRepreneurField;

        private string adresse1RepreneurField;

        private string adresse2RepreneurField;

        private string codePostalRepreneurField;

        private string villeRepreneurField;

        private string paysRepreneurField;

        /// <remarks/>
        public string NumRueRepreneur
        {
            get
            {
                return this.numRueRepreneurField;
            }
            set
            {
                this.numRueRepreneurField = value;
            }
        }

        /// <remarks/>
        public string Adresse1Repreneur
        {
            get
            {
                return this.adresse1RepreneurField;
            }
            set
            {
                this.adresse1RepreneurField = value;
            }
        }

        /// <remarks/>
        public string Adresse2Repreneur
        {
            get
            {
                return this.adresse2RepreneurField;
            }
            set
            {
                this.adresse2RepreneurField = value;
            }
        }

        /// <remarks/>
        public string CodePostalRepreneur
        {
            get
            {
                return this.codePostalRepreneurField;
            }
            set
            {
                this.codePostalRepreneurField = value;
            }
        }

        /// <remarks/>
        public string VilleRepreneur
        {
            get
            {
                return this.villeRepreneurField;
            }
            set
            {
                this.villeRepreneurField = value;
            }
        }

        /// <remarks/>
        public string PaysRepreneur
        {
            get
            {
                return this.paysRepreneurField;
            }
            set
            {
                this.paysRepreneurField = value;
            }
        }
    }
}
