namespace Pribenia.Telefi.Bo.Propositions
{
	using System.Xml.Serialization;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public partial class PribeniaDonneesDossierServiceContactService {
		
		private string emailServiceField;
		
		private string numTelFixeServiceField;
		
		private string numFaxServiceField;
		
		public string EmailService {
			get {
				return this.emailServiceField;
			}
			set {
				this.emailServiceField = value;
			}
		}
		
		public string NumTelFixeService {
			get {
				return this.numTelFixeServiceField;
			}
			set {
				this.numTelFixeServiceField = value;
			}
		}
		
		public string NumFaxService {
			get {
				return this.numFaxServiceField;
			}
			set {
				this.numFaxServiceField = value;
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public partial class PribeniaDonneesDossierBien {
		
		private string libelleNatureField;
		
		private string libelleMarqueField;
		
		private string libelleModeleField;
		
		private string energieField;
		
		private short cylindreeField;
		
		private bool cylindreeFieldSpecified;
		
		private string puissanceFiscaleField;
		
		private KSLBooleen etatNeufField;
		
		private bool etatNeufFieldSpecified;
		
		private System.DateTime date1ImmatField;
		
		private bool date1ImmatFieldSpecified;
		
		private System.DateTime date1UtilField;
		
		private bool date1UtilFieldSpecified;
		
		private long kmCompteurField;
		
		private bool kmCompteurFieldSpecified;
		
		private long poidsTotalEnChargeField;
		
		private bool poidsTotalEnChargeFieldSpecified;
		
		private string numImmatField;
		
		private string numSerieField;
		
		private KSLBooleen usageProField;
		
		private bool usageProFieldSpecified;
		
		private System.DateTime dateLivraisonField;
		
		private bool dateLivraisonFieldSpecified;
		
		private KSLBooleen livraisonImmediateField;
		
		private bool livraisonImmediateFieldSpecified;
		
		private double montantPrixVenteTTCField;
		
		private bool montantPrixVenteTTCFieldSpecified;
		
		private double montantPrixVenteHTField;
		
		private bool montantPrixVenteHTFieldSpecified;
		
		private double montantTVAField;
		
		private bool montantTVAFieldSpecified;
		
		private PribeniaDonneesDossierBienBateau bateauField;

		public string LibelleNature {
			get {
				return this.libelleNatureField;
			}
			set {
				this.libelleNatureField = value;
			}
		}
		
		public string LibelleMarque {
			get {
				return this.libelleMarqueField;
			}
			set {
				this.libelleMarqueField = value;
			}
		}
		
		public string LibelleModele {
			get {
				return this.libelleModeleField;
			}
			set {
				this.libelleModeleField = value;
			}
		}
		
		public string Energie {
			get {
				return this.energieField;
			}
			set {
				this.energieField = value;
			}
		}
		
		public short Cylindree {
			get {
				return this.cylindreeField;
			}
			set {
				this.cylindreeField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool CylindreeSpecified {
			get {
				return this.cylindreeFieldSpecified;
			}
			set {
				this.cylindreeFieldSpecified = value;
			}
		}
		
		public string PuissanceFiscale {
			get {
				return this.puissanceFiscaleField;
			}
			set {
				this.puissanceFiscaleField = value;
			}
		}
		
		public KSLBooleen EtatNeuf {
			get {
				return this.etatNeufField;
			}
			set {
				this.etatNeufField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool EtatNeufSpecified {
			get {
				return this.etatNeufFieldSpecified;
			}
			set {
				this.etatNeufFieldSpecified = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="date")]
		public System.DateTime Date1Immat {
			get {
				return this.date1ImmatField;
			}
			set {
				this.date1ImmatField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool Date1ImmatSpecified {
			get {
				return this.date1ImmatFieldSpecified;
			}
			set {
				this.date1ImmatFieldSpecified = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="date")]
		public System.DateTime Date1Util {
			get {
				return this.date1UtilField;
			}
			set {
				this.date1UtilField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool Date1UtilSpecified {
			get {
				return this.date1UtilFieldSpecified;
			}
			set {
				this.date1UtilFieldSpecified = value;
			}
		}
		
		public long KmCompteur {
			get {
				return this.kmCompteurField;
			}
			set {
				this.kmCompteurField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool KmCompteurSpecified {
			get {
				return this.kmCompteurFieldSpecified;
			}
			set {
				this.kmCompteurFieldSpecified = value;
			}
		}
		
		public long PoidsTotalEnCharge {
			get {
				return this.poidsTotalEnChargeField;
			}
			set {
				this.poidsTotalEnChargeField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool PoidsTotalEnChargeSpecified {
			get {
				return this.poidsTotalEnChargeFieldSpecified;
			}
			set {
				this.poidsTotalEnChargeFieldSpecified = value;
			}
		}
		
		public string NumImmat {
			get {
				return this.numImmatField;
			}
			set {
				this.numImmatField = value;
			}
		}
		
		public string NumSerie {
			get {
				return this.numSerieField;
			}
			set {
				this.numSerieField = value;
			}
		}
		
		public KSLBooleen UsagePro {
			get {
				return this.usageProField;
			}
			set {
				this.usageProField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool UsageProSpecified {
			get {
				return this.usageProFieldSpecified;
			}
			set {
				this.usageProFieldSpecified = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="date")]
		public System.DateTime DateLivraison {
			get {
				return this.dateLivraisonField;
			}
			set {
				this.dateLivraisonField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool DateLivraisonSpecified {
			get {
				return this.dateLivraisonFieldSpecified;
			}
			set {
				this.dateLivraisonFieldSpecified = value;
			}
		}
		
		public KSLBooleen LivraisonImmediate {
			get {
				return this.livraisonImmediateField;
			}
			set {
				this.livraisonImmediateField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool LivraisonImmediateSpecified {
			get {
				return this.livraisonImmediateFieldSpecified;
			}
			set {
				this.livraisonImmediateFieldSpecified = value;
			}
		}
		
		public double MontantPrixVenteTTC {
			get {
				return this.montantPrixVenteTTCField;
			}
			set {
				this.montantPrixVenteTTCField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool MontantPrixVenteTTCSpecified {
			get {
				return this.montantPrixVenteTTCFieldSpecified;
			}
			set {
				this.montantPrixVenteTTCFieldSpecified = value;
			}
		}
		
		public double MontantPrixVenteHT {
			get {
				return this.montantPrixVenteHTField;
			}
			set {
				this.montantPrixVenteHTField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool MontantPrixVenteHTSpecified {
			get {
				return this.montantPrixVenteHTFieldSpecified;
			}
			set {
				this.montantPrixVenteHTFieldSpecified = value;
			}
		}
		
		public double MontantTVA {
			get {
				return this.montantTVAField;
			}
			set {
				this.montantTVAField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool MontantTVASpecified {
			get {
				return this.montantTVAFieldSpecified;
			}
			set {
				this.montantTVAFieldSpecified = value;
			}
		}
		
		public PribeniaDonneesDossierBienBateau Bateau {
			get {
				return this.bateauField;
			}
			set {
				this.bateauField = value;
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public partial class PribeniaDonneesDossierBienBateau {
		
		private string numFrancisationField;
		
		private string lieuFrancisationField;
		
		private string nomBateauField;
		
		private string numImmatBateauField;
		
		private string paysImmatriculationField;
		
		private string lieuMouillageField;
		
		private string numSerieMoteur1Field;
		
		private short puissanceMoteur1Field;
		
		private bool puissanceMoteur1FieldSpecified;
		
		private string numSerieMoteur2Field;
		
		private short puissanceMoteur2Field;
		
		private bool puissanceMoteur2FieldSpecified;
		
		private short nbMoteursField;
		
		private bool nbMoteursFieldSpecified;
		
		private string codeCategorieNavigationField;
		
		private string libelleCategorieNavigationField;
		
		private System.DateTime dateLivraisonBateauField;
		
		private bool dateLivraisonBateauFieldSpecified;
		
		private string pavillonField;

		public string NumFrancisation {
			get {
				return this.numFrancisationField;
			}
			set {
				this.numFrancisationField = value;
			}
		}
		
		public string LieuFrancisation {
			get {
				return this.lieuFrancisationField;
			}
			set {
				this.lieuFrancisationField = value;
			}
		}
		
		public string NomBateau {
			get {
				return this.nomBateauField;
			}
			set {
				this.nomBateauField = value;
			}
		}
		
		public string NumImmatBateau {
			get {
				return this.numImmatBateauField;
			}
			set {
				this.numImmatBateauField = value;
			}
		}
		
		public string PaysImmatriculation {
			get {
				return this.paysImmatriculationField;
			}
			set {
				this.paysImmatriculationField = value;
			}
		}
		
		public string LieuMouillage {
			get {
				return this.lieuMouillageField;
			}
			set {
				this.lieuMouillageField = value;
			}
		}
		
		public string NumSerieMoteur1 {
			get {
				return this.numSerieMoteur1Field;
			}
			set {
				this.numSerieMoteur1Field = value;
			}
		}
		
		public short PuissanceMoteur1 {
			get {
				return this.puissanceMoteur1Field;
			}
			set {
				this.puissanceMoteur1Field = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool PuissanceMoteur1Specified {
			get {
				return this.puissanceMoteur1FieldSpecified;
			}
			set {
				this.puissanceMoteur1FieldSpecified = value;
			}
		}
		
		public string NumSerieMoteur2 {
			get {
				return this.numSerieMoteur2Field;
			}
			set {
				this.numSerieMoteur2Field = value;
			}
		}
		
		public short PuissanceMoteur2 {
			get {
				return this.puissanceMoteur2Field;
			}
			set {
				this.puissanceMoteur2Field = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool PuissanceMoteur2Specified {
			get {
				return this.puissanceMoteur2FieldSpecified;
			}
			set {
				this.puissanceMoteur2FieldSpecified = value;
			}
		}
		
		public short NbMoteurs {
			get {
				return this.nbMoteursField;
			}
			set {
				this.nbMoteursField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool NbMoteursSpecified {
			get {
				return this.nbMoteursFieldSpecified;
			}
			set {
				this.nbMoteursFieldSpecified = value;
			}
		}
		
		public string CodeCategorieNavigation {
			get {
				return this.codeCategorieNavigationField;
			}
			set {
				this.codeCategorieNavigationField = value;
			}
		}
		
		public string LibelleCategorieNavigation {
			get {
				return this.libelleCategorieNavigationField;
			}
			set {
				this.libelleCategorieNavigationField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="date")]
		public System.DateTime DateLivraisonBateau {
			get {
				return this.dateLivraisonBateauField;
			}
			set {
				this.dateLivraisonBateauField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool DateLivraisonBateauSpecified {
			get {
				return this.dateLivraisonBateauFieldSpecified;
			}
			set {
				this.dateLivraisonBateauFieldSpecified = value;
			}
		}
		
		public string Pavillon {
			get {
				return this.pavillonField;
			}
			set {
				this.pavillonField = value;
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public partial class PribeniaDonneesDossierNbTiers {
		
		private short nbCoClientsField;
		
		private short nbCautionsField;
		
		private short nbAssuresField;
		
		public PribeniaDonneesDossierNbTiers() {
			this.nbCoClientsField = ((short)(0));
			this.nbCautionsField = ((short)(0));
			this.nbAssuresField = ((short)(0));
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		[System.ComponentModel.DefaultValueAttribute(typeof(short), "0")]
		public short NbCoClients {
			get {
				return this.nbCoClientsField;
			}
			set {
				this.nbCoClientsField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		[System.ComponentModel.DefaultValueAttribute(typeof(short), "0")]
		public short NbCautions {
			get {
				return this.nbCautionsField;
			}
			set {
				this.nbCautionsField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		[System.ComponentModel.DefaultValueAttribute(typeof(short), "0")]
		public short NbAssures {
			get {
				return this.nbAssuresField;
			}
			set {
				this.nbAssuresField = value;
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public partial class PribeniaDonneesDossierClient {
		
		private PribeniaDonneesDossierClientCodifClient codifClientField;
		
		private PribeniaDonneesDossierClientAdresseClient adresseClientField;
		
		private PribeniaDonneesDossierClientContactClient contactClientField;
		
		private PribeniaDonneesDossierClientBanqueClient banqueClientField;
		
		private PribeniaDonneesDossierClientPersPhysiqueClient persPhysiqueClientField;
		
		private PribeniaDonneesDossierClientPersMoraleClient persMoraleClientField;

		public PribeniaDonneesDossierClientCodifClient CodifClient {
			get {
				return this.codifClientField;
			}
			set {
				this.codifClientField = value;
			}
		}
		
		public PribeniaDonneesDossierClientAdresseClient AdresseClient {
			get {
				return this.adresseClientField;
			}
			set {
				this.adresseClientField = value;
			}
		}
		
		public PribeniaDonneesDossierClientContactClient ContactClient {
			get {
				return this.contactClientField;
			}
			set {
				this.contactClientField = value;
			}
		}
		
		public PribeniaDonneesDossierClientBanqueClient BanqueClient {
			get {
				return this.banqueClientField;
			}
			set {
				this.banqueClientField = value;
			}
		}
		
		public PribeniaDonneesDossierClientPersPhysiqueClient PersPhysiqueClient {
			get {
				return this.persPhysiqueClientField;
			}
			set {
				this.persPhysiqueClientField = value;
			}
		}
		
		public PribeniaDonneesDossierClientPersMoraleClient PersMoraleClient {
			get {
				return this.persMoraleClientField;
			}
			set {
				this.persMoraleClientField = value;
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public partial class PribeniaDonneesDossierClientCodifClient {
		
		private KSLCodeTypeTiers codeTypeClientField;
		
		private string codeTypeDetailleClientField;
		
		private string libelleTypeClientField;
		
		private string numTiersEkipClientField;
		
		private KSLBooleen estSoumisTaxeProClientField;
		
		private bool estSoumisTaxeProClientFieldSpecified;
		
		private KSLBooleen estAssureClientField;
		
		private bool estAssureClientFieldSpecified;

		public KSLCodeTypeTiers CodeTypeClient {
			get {
				return this.codeTypeClientField;
			}
			set {
				this.codeTypeClientField = value;
			}
		}
		
		public string CodeTypeDetailleClient {
			get {
				return this.codeTypeDetailleClientField;
			}
			set {
				this.codeTypeDetailleClientField = value;
			}
		}
		
		public string LibelleTypeClient {
			get {
				return this.libelleTypeClientField;
			}
			set {
				this.libelleTypeClientField = value;
			}
		}
		
		public string NumTiersEkipClient {
			get {
				return this.numTiersEkipClientField;
			}
			set {
				this.numTiersEkipClientField = value;
			}
		}
		
		public KSLBooleen EstSoumisTaxeProClient {
			get {
				return this.estSoumisTaxeProClientField;
			}
			set {
				this.estSoumisTaxeProClientField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool EstSoumisTaxeProClientSpecified {
			get {
				return this.estSoumisTaxeProClientFieldSpecified;
			}
			set {
				this.estSoumisTaxeProClientFieldSpecified = value;
			}
		}
		
		public KSLBooleen EstAssureClient {
			get {
				return this.estAssureClientField;
			}
			set {
				this.estAssureClientField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool EstAssureClientSpecified {
			get {
				return this.estAssureClientFieldSpecified;
			}
			set {
				this.estAssureClientFieldSpecified = value;
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public partial class PribeniaDonneesDossierClientAdresseClient {
		
		private string numRueClientField;
		
		private string adresse1ClientField;
		
		private string adresse2ClientField;
		
		private string codePostalClientField;
		
		private string villeClientField;
		
		private string paysClientField;

		public string NumRueClient {
			get {
				return this.numRueClientField;
			}
			set {
				this.numRueClientField = value;
			}
		}
		
		public string Adresse1Client {
			get {
				return this.adresse1ClientField;
			}
			set {
				this.adresse1ClientField = value;
			}
		}
		
		public string Adresse2Client {
			get {
				return this.adresse2ClientField;
			}
			set {
				this.adresse2ClientField = value;
			}
		}
		
		public string CodePostalClient {
			get {
				return this.codePostalClientField;
			}
			set {
				this.codePostalClientField = value;
			}
		}
		
		public string VilleClient {
			get {
				return this.villeClientField;
			}
			set {
				this.villeClientField = value;
			}
		}
		
		public string PaysClient {
			get {
				return this.paysClientField;
			}
			set {
				this.paysClientField = value;
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public partial class PribeniaDonneesDossierClientContactClient {
		
		private string emailClientField;
		
		private string numTelFixeClientField;
		
		private string numTelMobileClientField;

		public string EmailClient {
			get {
				return this.emailClientField;
			}
			set {
				this.emailClientField = value;
			}
		}
		
		public string NumTelFixeClient {
			get {
				return this.numTelFixeClientField;
			}
			set {
				this.numTelFixeClientField = value;
			}
		}
		
		public string NumTelMobileClient {
			get {
				return this.numTelMobileClientField;
			}
			set {
				this.numTelMobileClientField = value;
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public partial class PribeniaDonneesDossierClientBanqueClient {
		
		private string libelleBanqueClientField;
		
		private PribeniaDonneesDossierClientBanqueClientAdresseBanqueClient adresseBanqueClientField;
		
		private PribeniaDonneesDossierClientBanqueClientDetailCompteClient detailCompteClientField;
		
		private System.DateTime dateOuvertureCompteClientField;
		
		private bool dateOuvertureCompteClientFieldSpecified;

		public string LibelleBanqueClient {
			get {
				return this.libelleBanqueClientField;
			}
			set {
				this.libelleBanqueClientField = value;
			}
		}
		
		public PribeniaDonneesDossierClientBanqueClientAdresseBanqueClient AdresseBanqueClient {
			get {
				return this.adresseBanqueClientField;
			}
			set {
				this.adresseBanqueClientField = value;
			}
		}
		
		public PribeniaDonneesDossierClientBanqueClientDetailCompteClient DetailCompteClient {
			get {
				return this.detailCompteClientField;
			}
			set {
				this.detailCompteClientField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="date")]
		public System.DateTime DateOuvertureCompteClient {
			get {
				return this.dateOuvertureCompteClientField;
			}
			set {
				this.dateOuvertureCompteClientField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool DateOuvertureCompteClientSpecified {
			get {
				return this.dateOuvertureCompteClientFieldSpecified;
			}
			set {
				this.dateOuvertureCompteClientFieldSpecified = value;
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public partial class PribeniaDonneesDossierClientBanqueClientAdresseBanqueClient {
		
		private string numRueBanqueClientField;
		
		private string adresse1BanqueClientField;
		
		private string adresse2BanqueClientField;
		
		private string codePostalBanqueClientField;
		
		private string villeBanqueClientField;
		
		private string paysBanqueClientField;

		public string NumRueBanqueClient {
			get {
				return this.numRueBanqueClientField;
			}
			set {
				this.numRueBanqueClientField = value;
			}
		}
		
		public string Adresse1BanqueClient {
			get {
				return this.adresse1BanqueClientField;
			}
			set {
				this.adresse1BanqueClientField = value;
			}
		}
		
		public string Adresse2BanqueClient {
			get {
				return this.adresse2BanqueClientField;
			}
			set {
				this.adresse2BanqueClientField = value;
			}
		}
		
		public string CodePostalBanqueClient {
			get {
				return this.codePostalBanqueClientField;
			}
			set {
				this.codePostalBanqueClientField = value;
			}
		}
		
		public string VilleBanqueClient {
			get {
				return this.villeBanqueClientField;
			}
			set {
				this.villeBanqueClientField = value;
			}
		}
		
		public string PaysBanqueClient {
			get {
				return this.paysBanqueClientField;
			}
			set {
				this.paysBanqueClientField = value;
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public partial class PribeniaDonneesDossierClientBanqueClientDetailCompteClient {
		
		private string titulaireCompteClientField;
		
		private string codeBanqueClientField;
		
		private string libelleGuichetClientField;
		
		private string codeGuichetClientField;
		
		private string numCompteClientField;
		
		private string cleRibClientField;

		public string TitulaireCompteClient {
			get {
				return this.titulaireCompteClientField;
			}
			set {
				this.titulaireCompteClientField = value;
			}
		}
		
		public string CodeBanqueClient {
			get {
				return this.codeBanqueClientField;
			}
			set {
				this.codeBanqueClientField = value;
			}
		}
		
		public string LibelleGuichetClient {
			get {
				return this.libelleGuichetClientField;
			}
			set {
				this.libelleGuichetClientField = value;
			}
		}
		
		public string CodeGuichetClient {
			get {
				return this.codeGuichetClientField;
			}
			set {
				this.codeGuichetClientField = value;
			}
		}
		
		public string NumCompteClient {
			get {
				return this.numCompteClientField;
			}
			set {
				this.numCompteClientField = value;
			}
		}
		
		public string CleRibClient {
			get {
				return this.cleRibClientField;
			}
			set {
				this.cleRibClientField = value;
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public partial class PribeniaDonneesDossierClientPersPhysiqueClient {
		
		private PribeniaDonneesDossierClientPersPhysiqueClientEtatCivilClient etatCivilClientField;
		
		private PribeniaDonneesDossierClientPersPhysiqueClientNaissanceClient naissanceClientField;
		
		private PribeniaDonneesDossierClientPersPhysiqueClientSitFamClient sitFamClientField;
		
		private PribeniaDonneesDossierClientPersPhysiqueClientSitImmoClient sitImmoClientField;
		
		private PribeniaDonneesDossierClientPersPhysiqueClientSitProfClient sitProfClientField;
		
		private PribeniaDonneesDossierClientPersPhysiqueClientRevenusClient revenusClientField;
		
		private PribeniaDonneesDossierClientPersPhysiqueClientChargesClient chargesClientField;

		public PribeniaDonneesDossierClientPersPhysiqueClientEtatCivilClient EtatCivilClient {
			get {
				return this.etatCivilClientField;
			}
			set {
				this.etatCivilClientField = value;
			}
		}
		
		public PribeniaDonneesDossierClientPersPhysiqueClientNaissanceClient NaissanceClient {
			get {
				return this.naissanceClientField;
			}
			set {
				this.naissanceClientField = value;
			}
		}
		
		public PribeniaDonneesDossierClientPersPhysiqueClientSitFamClient SitFamClient {
			get {
				return this.sitFamClientField;
			}
			set {
				this.sitFamClientField = value;
			}
		}
		
		public PribeniaDonneesDossierClientPersPhysiqueClientSitImmoClient SitImmoClient {
			get {
				return this.sitImmoClientField;
			}
			set {
				this.sitImmoClientField = value;
			}
		}
		
		public PribeniaDonneesDossierClientPersPhysiqueClientSitProfClient SitProfClient {
			get {
				return this.sitProfClientField;
			}
			set {
				this.sitProfClientField = value;
			}
		}
		
		public PribeniaDonneesDossierClientPersPhysiqueClientRevenusClient RevenusClient {
			get {
				return this.revenusClientField;
			}
			set {
				this.revenusClientField = value;
			}
		}
		
		public PribeniaDonneesDossierClientPersPhysiqueClientChargesClient ChargesClient {
			get {
				return this.chargesClientField;
			}
			set {
				this.chargesClientField = value;
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public partial class PribeniaDonneesDossierClientPersPhysiqueClientEtatCivilClient {
		
		private KSLBooleen estMasculinClientField;
		
		private bool estMasculinClientFieldSpecified;
		
		private string libQualiteCourtClientField;
		
		private string libQualiteLongClientField;
		
		private string nomClientField;
		
		private string prenomClientField;
		
		private string nomJFClientField;
		
		private string nationaliteClientField;

		public KSLBooleen EstMasculinClient {
			get {
				return this.estMasculinClientField;
			}
			set {
				this.estMasculinClientField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool EstMasculinClientSpecified {
			get {
				return this.estMasculinClientFieldSpecified;
			}
			set {
				this.estMasculinClientFieldSpecified = value;
			}
		}
		
		public string LibQualiteCourtClient {
			get {
				return this.libQualiteCourtClientField;
			}
			set {
				this.libQualiteCourtClientField = value;
			}
		}
		
		public string LibQualiteLongClient {
			get {
				return this.libQualiteLongClientField;
			}
			set {
				this.libQualiteLongClientField = value;
			}
		}
		
		public string NomClient {
			get {
				return this.nomClientField;
			}
			set {
				this.nomClientField = value;
			}
		}
		
		public string PrenomClient {
			get {
				return this.prenomClientField;
			}
			set {
				this.prenomClientField = value;
			}
		}
		
		public string NomJFClient {
			get {
				return this.nomJFClientField;
			}
			set {
				this.nomJFClientField = value;
			}
		}
		
		public string NationaliteClient {
			get {
				return this.nationaliteClientField;
			}
			set {
				this.nationaliteClientField = value;
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public partial class PribeniaDonneesDossierClientPersPhysiqueClientNaissanceClient {
		
		private System.DateTime dateNaissClientField;
		
		private bool dateNaissClientFieldSpecified;
		
		private string lieuNaissClientField;
		
		private string codePostalNaissClientField;

		[System.Xml.Serialization.XmlElementAttribute(DataType="date")]
		public System.DateTime DateNaissClient {
			get {
				return this.dateNaissClientField;
			}
			set {
				this.dateNaissClientField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool DateNaissClientSpecified {
			get {
				return this.dateNaissClientFieldSpecified;
			}
			set {
				this.dateNaissClientFieldSpecified = value;
			}
		}
		
		public string LieuNaissClient {
			get {
				return this.lieuNaissClientField;
			}
			set {
				this.lieuNaissClientField = value;
			}
		}
		
		public string CodePostalNaissClient {
			get {
				return this.codePostalNaissClientField;
			}
			set {
				this.codePostalNaissClientField = value;
			}
		}
	}
}
