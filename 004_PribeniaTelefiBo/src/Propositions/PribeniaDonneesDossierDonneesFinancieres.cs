using System.ComponentModel;
using System.Xml.Serialization;

namespace Pribenia.Telefi.Bo.Propositions
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class PribeniaDonneesDossierDonneesFinancieres
    {

        private long dureeContratField;

        private bool dureeContratFieldSpecified;

        private string codeBaremeField;

        private string libellePeriodiciteEcheancesField;

        private double montantFinanceField;

        private bool montantFinanceFieldSpecified;

        private double montantApportField;

        private bool montantApportFieldSpecified;

        private PribeniaDonneesDossierDonneesFinancieresDepotGarantie depotGarantieField;

        private PribeniaDonneesDossierDonneesFinancieresFraisDossier fraisDossierField;

        private PribeniaDonneesDossierDonneesFinancieresFraisGarantie fraisGarantieField;

        private PribeniaDonneesDossierDonneesFinancieresCoutTotalHorsPrestations coutTotalHorsPrestationsField;

        private PribeniaDonneesDossierDonneesFinancieresCoutPrestations coutPrestationsField;

        private PribeniaDonneesDossierDonneesFinancieresCoutTotal coutTotalField;

        private PribeniaDonneesDossierDonneesFinancieresOptionAchat optionAchatField;

        private PribeniaDonneesDossierDonneesFinancieresCoutTotalAvecOptionAchat coutTotalAvecOptionAchatField;

        private double tICAField;

        private bool tICAFieldSpecified;

        private double tEGField;

        private bool tEGFieldSpecified;

        private double tAEGField;

        private bool tAEGFieldSpecified;

        private double tauxPeriodeField;

        private bool tauxPeriodeFieldSpecified;

        private string libelleMethodeField;

        private double montantTotalInteretsField;

        private bool montantTotalInteretsFieldSpecified;

        private long kmContractuelField;

        private bool kmContractuelFieldSpecified;

        private long kmMaximumField;

        private bool kmMaximumFieldSpecified;

        private KSLBooleen premierLoyerMajoreField;

        private bool premierLoyerMajoreFieldSpecified;

        private KSLBooleen fraisCarteGriseInclusField;

        private bool fraisCarteGriseInclusFieldSpecified;

        private double fraisNonTaxesField;

        private bool fraisNonTaxesFieldSpecified;

        private string libelleRegimeImpositionField;

        private double tauxImpositionField;

        private bool tauxImpositionFieldSpecified;

        private double tauxTVASurLoyerField;

        private bool tauxTVASurLoyerFieldSpecified;

        private PribeniaDonneesDossierDonneesFinancieresBonusEco bonusEcoField;

        private PribeniaDonneesDossierDonneesFinancieresTarif tarifField;

        public PribeniaDonneesDossierDonneesFinancieres()
        {
            this.libellePeriodiciteEcheancesField = "mensuelle";
        }

        /// <remarks/>
        public long DureeContrat
        {
            get
            {
                return this.dureeContratField;
            }
            set
            {
                this.dureeContratField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool DureeContratSpecified
        {
            get
            {
                return this.dureeContratFieldSpecified;
            }
            set
            {
                this.dureeContratFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string CodeBareme
        {
            get
            {
                return this.codeBaremeField;
            }
            set
            {
                this.codeBaremeField = value;
            }
        }

        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute("mensuelle")]
        public string LibellePeriodiciteEcheances
        {
            get
            {
                return this.libellePeriodiciteEcheancesField;
            }
            set
            {
                this.libellePeriodiciteEcheancesField = value;
            }
        }

        /// <remarks/>
        public double MontantFinance
        {
            get
            {
                return this.montantFinanceField;
            }
            set
            {
                this.montantFinanceField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool MontantFinanceSpecified
        {
            get
            {
                return this.montantFinanceFieldSpecified;
            }
            set
            {
                this.montantFinanceFieldSpecified = value;
            }
        }

        /// <remarks/>
        public double MontantApport
        {
            get
            {
                return this.montantApportField;
            }
            set
            {
                this.montantApportField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool MontantApportSpecified
        {
            get
            {
                return this.montantApportFieldSpecified;
            }
            set
            {
                this.montantApportFieldSpecified = value;
            }
        }

        /// <remarks/>
        public PribeniaDonneesDossierDonneesFinancieresDepotGarantie DepotGarantie
        {
            get
            {
                return this.depotGarantieField;
            }
            set
            {
                this.depotGarantieField = value;
            }
        }

        /// <remarks/>
        public PribeniaDonneesDossierDonneesFinancieresFraisDossier FraisDossier
        {
            get
            {
                return this.fraisDossierField;
            }
            set
            {
                this.fraisDossierField = value;
            }
        }

        /// <remarks/>
        public PribeniaDonneesDossierDonneesFinancieresFraisGarantie FraisGarantie
        {
            get
            {
                return this.fraisGarantieField;
            }
            set
            {
                this.fraisGarantieField = value;
            }
        }

        /// <remarks/>
        public PribeniaDonneesDossierDonneesFinancieresCoutTotalHorsPrestations CoutTotalHorsPrestations
        {
            get
            {
                return this.coutTotalHorsPrestationsField;
            }
            set
            {
                this.coutTotalHorsPrestationsField = value;
            }
        }

        /// <remarks/>
        public PribeniaDonneesDossierDonneesFinancieresCoutPrestations CoutPrestations
        {
            get
            {
                return this.coutPrestationsField;
            }
            set
            {
                this.coutPrestationsField = value;
            }
        }

        /// <remarks/>
        public PribeniaDonneesDossierDonneesFinancieresCoutTotal CoutTotal
        {
            get
            {
                return this.coutTotalField;
            }
            set
            {
                this.coutTotalField = value;
            }
        }

        /// <remarks/>
        public PribeniaDonneesDossierDonneesFinancieresOptionAchat OptionAchat
        {
            get
            {
                return this.optionAchatField;
            }
            set
            {
                this.optionAchatField = value;
            }
        }

        /// <remarks/>
        public PribeniaDonneesDossierDonneesFinancieresCoutTotalAvecOptionAchat CoutTotalAvecOptionAchat
        {
            get
            {
                return this.coutTotalAvecOptionAchatField;
            }
            set
            {
                this.coutTotalAvecOptionAchatField = value;
            }
        }

        /// <remarks/>
        public double TICA
        {
            get
            {
                return this.tICAField;
            }
            set
            {
                this.tICAField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool TICASpecified
        {
            get
            {
                return this.tICAFieldSpecified;
            }
            set
            {
                this.tICAFieldSpecified = value;
            }
        }

        /// <remarks/>
        public double TEG
        {
            get
            {
                return this.tEGField;
            }
            set
            {
                this.tEGField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool TEGSpecified
        {
            get
            {
                return this.tEGFieldSpecified;
            }
            set
            {
                this.tEGFieldSpecified = value;
            }
        }

        /// <remarks/>
        public double TAEG
        {
            get
            {
                return this.tAEGField;
            }
            set
            {
                this.tAEGField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool TAEGSpecified
        {
            get
            {
                return this.tAEGFieldSpecified;
            }
            set
            {
                this.tAEGFieldSpecified = value;
            }
        }

        /// <remarks/>
        public double TauxPeriode
        {
            get
            {
                return this.tauxPeriodeField;
            }
            set
            {
                this.tauxPeriodeField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool TauxPeriodeSpecified
        {
            get
            {
                return this.tauxPeriodeFieldSpecified;
            }
            set
            {
                this.tauxPeriodeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string LibelleMethode
        {
            get
            {
                return this.libelleMethodeField;
            }
            set
            {
                this.libelleMethodeField = value;
            }
        }

        /// <remarks/>
        public double MontantTotalInterets
        {
            get
            {
                return this.montantTotalInteretsField;
            }
            set
            {
                this.montantTotalInteretsField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool MontantTotalInteretsSpecified
        {
            get
            {
                return this.montantTotalInteretsFieldSpecified;
            }
            set
            {
                this.montantTotalInteretsFieldSpecified = value;
            }
        }

        /// <remarks/>
        public long KmContractuel
        {
            get
            {
                return this.kmContractuelField;
            }
            set
            {
                this.kmContractuelField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool KmContractuelSpecified
        {
            get
            {
                return this.kmContractuelFieldSpecified;
            }
            set
            {
                this.kmContractuelFieldSpecified = value;
            }
        }

        /// <remarks/>
        public long KmMaximum
        {
            get
            {
                return this.kmMaximumField;
            }
            set
            {
                this.kmMaximumField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool KmMaximumSpecified
        {
            get
            {
                return this.kmMaximumFieldSpecified;
            }
            set
            {
                this.kmMaximumFieldSpecified = value;
            }
        }

        /// <remarks/>
        public KSLBooleen PremierLoyerMajore
        {
            get
            {
                return this.premierLoyerMajoreField;
            }
            set
            {
                this.premierLoyerMajoreField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool PremierLoyerMajoreSpecified
        {
            get
            {
                return this.premierLoyerMajoreFieldSpecified;
            }
            set
            {
                this.premierLoyerMajoreFieldSpecified = value;
            }
        }

        /// <remarks/>
        public KSLBooleen FraisCarteGriseInclus
        {
            get
            {
                return this.fraisCarteGriseInclusField;
            }
            set
            {
                this.fraisCarteGriseInclusField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool FraisCarteGriseInclusSpecified
        {
            get
            {
                return this.fraisCarteGriseInclusFieldSpecified;
            }
            set
            {
                this.fraisCarteGriseInclusFieldSpecified = value;
            }
        }

        /// <remarks/>
        public double FraisNonTaxes
        {
            get
            {
                return this.fraisNonTaxesField;
            }
            set
            {
                this.fraisNonTaxesField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool FraisNonTaxesSpecified
        {
            get
            {
                return this.fraisNonTaxesFieldSpecified;
            }
            set
            {
                this.fraisNonTaxesFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string LibelleRegimeImposition
        {
            get
            {
                return this.libelleRegimeImpositionField;
            }
            set
            {
                this.libelleRegimeImpositionField = value;
            }
        }

        /// <remarks/>
        public double TauxImposition
        {
            get
            {
                return this.tauxImpositionField;
            }
            set
            {
                this.tauxImpositionField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool TauxImpositionSpecified
        {
            get
            {
                return this.tauxImpositionFieldSpecified;
            }
            set
            {
                this.tauxImpositionFieldSpecified = value;
            }
        }

        /// <remarks/>
        public double TauxTVASurLoyer
        {
            get
            {
                return this.tauxTVASurLoyerField;
            }
            set
            {
                this.tauxTVASurLoyerField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool TauxTVASurLoyerSpecified
        {
            get
            {
                return this.tauxTVASurLoyerFieldSpecified;
            }
            set
            {
                this.tauxTVASurLoyerFieldSpecified = value;
            }
        }

        /// <remarks/>
        public PribeniaDonneesDossierDonneesFinancieresBonusEco BonusEco
        {
            get
            {
                return this.bonusEcoField;
            }
            set
            {
                this.bonusEcoField = value;
            }
        }

        /// <remarks/>
        public PribeniaDonneesDossierDonneesFinancieresTarif Tarif
        {
            get
            {
                return this.tarifField;
            }
            set
            {
                this.tarifField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class PribeniaDonneesDossierDonneesFinancieresDepotGarantie
    {

        private double montantField;

        private bool montantFieldSpecified;

        private double tauxField;

        private bool tauxFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Montant
        {
            get
            {
                return this.montantField;
            }
            set
            {
                this.montantField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool MontantSpecified
        {
            get
            {
                return this.montantFieldSpecified;
            }
            set
            {
                this.montantFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Taux
        {
            get
            {
                return this.tauxField;
            }
            set
            {
                this.tauxField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool TauxSpecified
        {
            get
            {
                return this.tauxFieldSpecified;
            }
            set
            {
                this.tauxFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class PribeniaDonneesDossierDonneesFinancieresFraisDossier
    {

        private double montantField;

        private bool montantFieldSpecified;

        private double tauxField;

        private bool tauxFieldSpecified;

        private short nbEcheancesField;

        private bool nbEcheancesFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Montant
        {
            get
            {
                return this.montantField;
            }
            set
            {
                this.montantField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool MontantSpecified
        {
            get
            {
                return this.montantFieldSpecified;
            }
            set
            {
                this.montantFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Taux
        {
            get
            {
                return this.tauxField;
            }
            set
            {
                this.tauxField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool TauxSpecified
        {
            get
            {
                return this.tauxFieldSpecified;
            }
            set
            {
                this.tauxFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public short NbEcheances
        {
            get
            {
                return this.nbEcheancesField;
            }
            set
            {
                this.nbEcheancesField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool NbEcheancesSpecified
        {
            get
            {
                return this.nbEcheancesFieldSpecified;
            }
            set
            {
                this.nbEcheancesFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class PribeniaDonneesDossierDonneesFinancieresFraisGarantie
    {

        private double montantField;

        private bool montantFieldSpecified;

        private double tauxField;

        private bool tauxFieldSpecified;

        private short nbEcheancesField;

        private bool nbEcheancesFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Montant
        {
            get
            {
                return this.montantField;
            }
            set
            {
                this.montantField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool MontantSpecified
        {
            get
            {
                return this.montantFieldSpecified;
            }
            set
            {
                this.montantFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Taux
        {
            get
            {
                return this.tauxField;
            }
            set
            {
                this.tauxField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool TauxSpecified
        {
            get
            {
                return this.tauxFieldSpecified;
            }
            set
            {
                this.tauxFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public short NbEcheances
        {
            get
            {
                return this.nbEcheancesField;
            }
            set
            {
                this.nbEcheancesField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool NbEcheancesSpecified
        {
            get
            {
                return this.nbEcheancesFieldSpecified;
            }
            set
            {
                this.nbEcheancesFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class PribeniaDonneesDossierDonneesFinancieresCoutTotalHorsPrestations
    {

        private double montantField;

        private bool montantFieldSpecified;

        private double tauxField;

        private bool tauxFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Montant
        {
            get
            {
                return this.montantField;
            }
            set
            {
                this.montantField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool MontantSpecified
        {
            get
            {
                return this.montantFieldSpecified;
            }
            set
            {
                this.montantFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Taux
        {
            get
            {
                return this.tauxField;
            }
            set
            {
                this.tauxField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool TauxSpecified
        {
            get
            {
                return this.tauxFieldSpecified;
            }
            set
            {
                this.tauxFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class PribeniaDonneesDossierDonneesFinancieresCoutPrestations
    {

        private double montantField;

        private bool montantFieldSpecified;

        private double tauxField;

        private bool tauxFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Montant
        {
            get
            {
                return this.montantField;
            }
            set
            {
                this.montantField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool MontantSpecified
        {
            get
            {
                return this.montantFieldSpecified;
            }
            set
            {
                this.montantFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Taux
        {
            get
            {
                return this.tauxField;
            }
            set
            {
                this.tauxField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool TauxSpecified
        {
            get
            {
                return this.tauxFieldSpecified;
            }
            set
            {
                this.tauxFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class PribeniaDonneesDossierDonneesFinancieresCoutTotal
    {

        private double montantField;

        private bool montantFieldSpecified;

        private double tauxField;

        private bool tauxFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Montant
        {
            get
            {
                return this.montantField;
            }
            set
            {
                this.montantField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool MontantSpecified
        {
            get
            {
                return this.montantFieldSpecified;
            }
            set
            {
                this.montantFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Taux
        {
            get
            {
                return this.tauxField;
            }
            set
            {
                this.tauxField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool TauxSpecified
        {
            get
            {
                return this.tauxFieldSpecified;
            }
            set
            {
                this.tauxFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class PribeniaDonneesDossierDonneesFinancieresOptionAchat
    {

        private double montantField;

        private bool montantFieldSpecified;

        private double tauxField;

        private bool tauxFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Montant
        {
            get
            {
                return this.montantField;
            }
            set
            {
                this.montantField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool MontantSpecified
        {
            get
            {
                return this.montantFieldSpecified;
            }
            set
            {
                this.montantFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Taux
        {
            get
            {
                return this.tauxField;
            }
            set
            {
                this.tauxField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool TauxSpecified
        {
            get
            {
                return this.tauxFieldSpecified;
            }
            set
            {
                this.tauxFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class PribeniaDonneesDossierDonneesFinancieresCoutTotalAvecOptionAchat
    {

        private double montantField;

        private bool montantFieldSpecified;

        private double tauxField;

        private bool tauxFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Montant
        {
            get
            {
                return this.montantField;
            }
            set
            {
                this.montantField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool MontantSpecified
        {
            get
            {
                return this.montantFieldSpecified;
            }
            set
            {
                this.montantFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Taux
        {
            get
            {
                return this.tauxField;
            }
            set
            {
                this.tauxField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool TauxSpecified
        {
            get
            {
                return this.tauxFieldSpecified;
            }
            set
            {
                this.tauxFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class PribeniaDonneesDossierDonneesFinancieresBonusEco
    {

        private double montantBonusField;

        private bool montantBonusFieldSpecified;

        private double montantSuperBonusField;

        private bool montantSuperBonusFieldSpecified;

        private double montantTotalSuperBonusField;

        private bool montantTotalSuperBonusFieldSpecified;

        private double montantMalusField;

        private bool montantMalusFieldSpecified;

        private KSLBooleen avecSuperBonusField;

        private KSLBooleen avecPrimeCasseField;

        /// <remarks/>
        public double MontantBonus
        {
            get
            {
                return this.montantBonusField;
            }
            set
            {
                this.montantBonusField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool MontantBonusSpecified
        {
            get
            {
                return this.montantBonusFieldSpecified;
            }
            set
            {
                this.montantBonusFieldSpecified = value;
            }
        }

        /// <remarks/>
        public double MontantSuperBonus
        {
            get
            {
                return this.montantSuperBonusField;
            }
            set
            {
                this.montantSuperBonusField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool MontantSuperBonusSpecified
        {
            get
            {
                return this.montantSuperBonusFieldSpecified;
            }
            set
            {
                this.montantSuperBonusFieldSpecified = value;
            }
        }

        /// <remarks/>
        public double MontantTotalSuperBonus
        {
            get
            {
                return this.montantTotalSuperBonusField;
            }
            set
            {
                this.montantTotalSuperBonusField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool MontantTotalSuperBonusSpecified
        {
            get
            {
                return this.montantTotalSuperBonusFieldSpecified;
            }
            set
            {
                this.montantTotalSuperBonusFieldSpecified = value;
            }
        }

        /// <remarks/>
        public double MontantMalus
        {
            get
            {
                return this.montantMalusField;
            }
            set
            {
                this.montantMalusField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool MontantMalusSpecified
        {
            get
            {
                return this.montantMalusFieldSpecified;
            }
            set
            {
                this.montantMalusFieldSpecified = value;
            }
        }

        /// <remarks/>
        public KSLBooleen AvecSuperBonus
        {
            get
            {
                return this.avecSuperBonusField;
            }
            set
            {
                this.avecSuperBonusField = value;
            }
        }

        /// <remarks/>
        public KSLBooleen AvecPrimeCasse
        {
            get
            {
                return this.avecPrimeCasseField;
            }
            set
            {
                this.avecPrimeCasseField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class PribeniaDonneesDossierDonneesFinancieresTarif
    {

        private PribeniaDonneesDossierDonneesFinancieresTarifQuantieme[] quantiemesField;

        private PribeniaDonneesDossierDonneesFinancieresTarifPalier[] paliersField;

        private PribeniaDonneesDossierDonneesFinancieresTarifPrestations prestationsField;

        private PribeniaDonneesDossierDonneesFinancieresTarifFraisDossierEcheances fraisDossierEcheancesField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Quantieme", IsNullable = false)]
        public PribeniaDonneesDossierDonneesFinancieresTarifQuantieme[] Quantiemes
        {
            get
            {
                return this.quantiemesField;
            }
            set
            {
                this.quantiemesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Palier", IsNullable = false)]
        public PribeniaDonneesDossierDonneesFinancieresTarifPalier[] Paliers
        {
            get
            {
                return this.paliersField;
            }
            set
            {
                this.paliersField = value;
            }
        }

        /// <remarks/>
        public PribeniaDonneesDossierDonneesFinancieresTarifPrestations Prestations
        {
            get
            {
                return this.prestationsField;
            }
            set
            {
                this.prestationsField = value;
            }
        }

        /// <remarks/>
        public PribeniaDonneesDossierDonneesFinancieresTarifFraisDossierEcheances FraisDossierEcheances
        {
            get
            {
                return this.fraisDossierEcheancesField;
            }
            set
            {
                this.fraisDossierEcheancesField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class PribeniaDonneesDossierDonneesFinancieresTarifQuantieme
    {

        private string libelleField;

        private KSLBooleen selectionneField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Libelle
        {
            get
            {
                return this.libelleField;
            }
            set
            {
                this.libelleField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public KSLBooleen Selectionne
        {
            get
            {
                return this.selectionneField;
            }
            set
            {
                this.selectionneField = value;
            }
        }
    }
}
