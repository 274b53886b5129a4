namespace Pribenia.Telefi.Bo.Propositions
{
	using System.Xml.Serialization;
	
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class PribeniaDonneesDossierCoClientPersMoraleCoClientDirigeantCoClient {
		
		private PribeniaDonneesDossierCoClientPersMoraleCoClientDirigeantCoClientEtatCivilDirigeantCoClient etatCivilDirigeantCoClientField;
		
		private PribeniaDonneesDossierCoClientPersMoraleCoClientDirigeantCoClientNaissanceDirigeantCoClient naissanceDirigeantCoClientField;
		
		/// <remarks/>
		public PribeniaDonneesDossierCoClientPersMoraleCoClientDirigeantCoClientEtatCivilDirigeantCoClient EtatCivilDirigeantCoClient {
			get {
				return this.etatCivilDirigeantCoClientField;
			}
			set {
				this.etatCivilDirigeantCoClientField = value;
			}
		}
		
		/// <remarks/>
		public PribeniaDonneesDossierCoClientPersMoraleCoClientDirigeantCoClientNaissanceDirigeantCoClient NaissanceDirigeantCoClient {
			get {
				return this.naissanceDirigeantCoClientField;
			}
			set {
				this.naissanceDirigeantCoClientField = value;
			}
		}
	}
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class PribeniaDonneesDossierCoClientPersMoraleCoClientDirigeantCoClientEtatCivilDirigeantCoClient {
		
		private KSLBooleen estMasculinDirigeantCoClientField;
		
        private bool estMasculinDirigeantCoClientFieldSpecified;
		
		private string libQualiteCourtDirigeantCoClientField;
		
		private string libQualiteLongDirigeantCoClientField;
		
		private string nomDirigeantCoClientField;
		
		private string prenomDirigeantCoClientField;
		
		private string nomJFDirigeantCoClientField;
		
		private string nationaliteDirigeantCoClientField;
		
		/// <remarks/>
		public KSLBooleen EstMasculinDirigeantCoClient {
			get {
				return this.estMasculinDirigeantCoClientField;
			}
			set {
				this.estMasculinDirigeantCoClientField = value;
			}
		}
				
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool EstMasculinDirigeantCoClientSpecified {
			get {
				return this.estMasculinDirigeantCoClientFieldSpecified;
			}
			set {
				this.estMasculinDirigeantCoClientFieldSpecified = value;
			}
		}

		/// <remarks/>
		public string LibQualiteCourtDirigeantCoClient {
			get {
				return this.libQualiteCourtDirigeantCoClientField;
			}
			set {
				this.libQualiteCourtDirigeantCoClientField = value;
			}
		}
		
		/// <remarks/>
		public string LibQualiteLongDirigeantCoClient {
			get {
				return this.libQualiteLongDirigeantCoClientField;
			}
			set {
				this.libQualiteLongDirigeantCoClientField = value;
			}
		}
		
		/// <remarks/>
		public string NomDirigeantCoClient {
			get {
				return this.nomDirigeantCoClientField;
			}
			set {
				this.nomDirigeantCoClientField = value;
			}
		}
		
		/// <remarks/>
		public string PrenomDirigeantCoClient {
			get {
				return this.prenomDirigeantCoClientField;
			}
			set {
				this.prenomDirigeantCoClientField = value;
			}
		}
		
		/// <remarks/>
		public string NomJFDirigeantCoClient {
			get {
				return this.nomJFDirigeantCoClientField;
			}
			set {
				this.nomJFDirigeantCoClientField = value;
			}
		}
		
		/// <remarks/>
		public string NationaliteDirigeantCoClient {
			get {
				return this.nationaliteDirigeantCoClientField;
			}
			set {
				this.nationaliteDirigeantCoClientField = value;
			}
		}
	}
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class PribeniaDonneesDossierCoClientPersMoraleCoClientDirigeantCoClientNaissanceDirigeantCoClient {
		
		private System.DateTime dateNaissDirigeantCoClientField;
		
		private bool dateNaissDirigeantCoClientFieldSpecified;
		
		private string lieuNaissDirigeantCoClientField;
		
		private string codePostalNaissDirigeantCoClientField;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(DataType="date")]
		public System.DateTime DateNaissDirigeantCoClient {
			get {
				return this.dateNaissDirigeantCoClientField;
			}
			set {
				this.dateNaissDirigeantCoClientField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool DateNaissDirigeantCoClientSpecified {
			get {
				return this.dateNaissDirigeantCoClientFieldSpecified;
			}
			set {
				this.dateNaissDirigeantCoClientFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public string LieuNaissDirigeantCoClient {
			get {
				return this.lieuNaissDirigeantCoClientField;
			}
			set {
				this.lieuNaissDirigeantCoClientField = value;
			}
		}
		
		/// <remarks/>
		public string CodePostalNaissDirigeantCoClient {
			get {
				return this.codePostalNaissDirigeantCoClientField;
			}
			set {
				this.codePostalNaissDirigeantCoClientField = value;
			}
		}
	}
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class PribeniaDonneesDossierCaution {
		
		private PribeniaDonneesDossierCautionCodifCaution codifCautionField;
		
		private PribeniaDonneesDossierCautionAdresseCaution adresseCautionField;
		
		private PribeniaDonneesDossierCautionContactCaution contactCautionField;
		
		private PribeniaDonneesDossierCautionBanqueCaution banqueCautionField;
		
		private PribeniaDonneesDossierCautionPersPhysiqueCaution persPhysiqueCautionField;
		
		private PribeniaDonneesDossierCautionPersMoraleCaution persMoraleCautionField;
		
		private short numeroField;
		
		/// <remarks/>
		public PribeniaDonneesDossierCautionCodifCaution CodifCaution {
			get {
				return this.codifCautionField;
			}
			set {
				this.codifCautionField = value;
			}
		}
		
		/// <remarks/>
		public PribeniaDonneesDossierCautionAdresseCaution AdresseCaution {
			get {
				return this.adresseCautionField;
			}
			set {
				this.adresseCautionField = value;
			}
		}
		
		/// <remarks/>
		public PribeniaDonneesDossierCautionContactCaution ContactCaution {
			get {
				return this.contactCautionField;
			}
			set {
				this.contactCautionField = value;
			}
		}
		
		/// <remarks/>
		public PribeniaDonneesDossierCautionBanqueCaution BanqueCaution {
			get {
				return this.banqueCautionField;
			}
			set {
				this.banqueCautionField = value;
			}
		}
		
		/// <remarks/>
		public PribeniaDonneesDossierCautionPersPhysiqueCaution PersPhysiqueCaution {
			get {
				return this.persPhysiqueCautionField;
			}
			set {
				this.persPhysiqueCautionField = value;
			}
		}
		
		/// <remarks/>
		public PribeniaDonneesDossierCautionPersMoraleCaution PersMoraleCaution {
			get {
				return this.persMoraleCautionField;
			}
			set {
				this.persMoraleCautionField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public short Numero {
			get {
				return this.numeroField;
			}
			set {
				this.numeroField = value;
			}
		}
	}
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class PribeniaDonneesDossierCautionCodifCaution {
		
		private KSLCodeTypeTiers codeTypeCautionField;
		
		private string codeTypeDetailleCautionField;
		
		private string libelleTypeCautionField;
		
		private string numTiersEkipCautionField;
		
		private KSLCodeRelation codeRelationCautionField;
		
        private bool codeRelationCautionFieldSpecified;

        private string libelleRelationCautionField;
		
		private KSLBooleen estSoumisTaxeProCautionField;
		
        private bool estSoumisTaxeProCautionFieldSpecified;
		
		private KSLBooleen estAssureCautionField;
		
		private bool estAssureCautionFieldSpecified;
						
		/// <remarks/>
		public KSLCodeTypeTiers CodeTypeCaution {
			get {
				return this.codeTypeCautionField;
			}
			set {
				this.codeTypeCautionField = value;
			}
		}
		
		/// <remarks/>
		public string CodeTypeDetailleCaution {
			get {
				return this.codeTypeDetailleCautionField;
			}
			set {
				this.codeTypeDetailleCautionField = value;
			}
		}
		
		/// <remarks/>
		public string LibelleTypeCaution {
			get {
				return this.libelleTypeCautionField;
			}
			set {
				this.libelleTypeCautionField = value;
			}
		}
		
		/// <remarks/>
		public string NumTiersEkipCaution {
			get {
				return this.numTiersEkipCautionField;
			}
			set {
				this.numTiersEkipCautionField = value;
			}
		}
		
		/// <remarks/>
		public KSLCodeRelation CodeRelationCaution {
			get {
				return this.codeRelationCautionField;
			}
			set {
				this.codeRelationCautionField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool CodeRelationCautionSpecified {
            get {
                return this.codeRelationCautionFieldSpecified;
            }
            set {
                this.codeRelationCautionFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string LibelleRelationCaution {
			get {
				return this.libelleRelationCautionField;
			}
			set {
				this.libelleRelationCautionField = value;
			}
		}
		
		/// <remarks/>
		public KSLBooleen EstSoumisTaxeProCaution {
			get {
				return this.estSoumisTaxeProCautionField;
			}
			set {
				this.estSoumisTaxeProCautionField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool EstSoumisTaxeProCautionSpecified {
			get {
				return this.estSoumisTaxeProCautionFieldSpecified;
			}
			set {
				this.estSoumisTaxeProCautionFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public KSLBooleen EstAssureCaution {
			get {
				return this.estAssureCautionField;
			}
			set {
				this.estAssureCautionField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool EstAssureCautionSpecified {
			get {
				return this.estAssureCautionFieldSpecified;
			}
			set {
				this.estAssureCautionFieldSpecified = value;
			}
		}
	}
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class PribeniaDonneesDossierCautionAdresseCaution {
		
		private string numRueCautionField;
		
		private string adresse1CautionField;
		
		private string adresse2CautionField;
		
		private string codePostalCautionField;
		
		private string villeCautionField;
		
		private string paysCautionField;
		
		/// <remarks/>
		public string NumRueCaution {
			get {
				return this.numRueCautionField;
			}
			set {
				this.numRueCautionField = value;
			}
		}
		
		/// <remarks/>
		public string Adresse1Caution {
			get {
				return this.adresse1CautionField;
			}
			set {
				this.adresse1CautionField = value;
			}
		}
		
		/// <remarks/>
		public string Adresse2Caution {
			get {
				return this.adresse2CautionField;
			}
			set {
				this.adresse2CautionField = value;
			}
		}
		
		/// <remarks/>
		public string CodePostalCaution {
			get {
				return this.codePostalCautionField;
			}
			set {
				this.codePostalCautionField = value;
			}
		}
		
		/// <remarks/>
		public string VilleCaution {
			get {
				return this.villeCautionField;
			}
			set {
				this.villeCautionField = value;
			}
		}
		
		/// <remarks/>
		public string PaysCaution {
			get {
				return this.paysCautionField;
			}
			set {
				this.paysCautionField = value;
			}
		}
	}
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class PribeniaDonneesDossierCautionContactCaution {
		
		private string emailCautionField;
		
		private string numTelFixeCautionField;
		
		private string numTelMobileCautionField;
		
		/// <remarks/>
		public string EmailCaution {
			get {
				return this.emailCautionField;
			}
			set {
				this.emailCautionField = value;
			}
		}
		
		/// <remarks/>
		public string NumTelFixeCaution {
			get {
				return this.numTelFixeCautionField;
			}
			set {
				this.numTelFixeCautionField = value;
			}
		}
		
		/// <remarks/>
		public string NumTelMobileCaution {
			get {
				return this.numTelMobileCautionField;
			}
			set {
				this.numTelMobileCautionField = value;
			}
		}
	}
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class PribeniaDonneesDossierCautionBanqueCaution {
		
		private string libelleBanqueCautionField;
		
		private PribeniaDonneesDossierCautionBanqueCautionAdresseBanqueCaution adresseBanqueCautionField;
		
		private PribeniaDonneesDossierCautionBanqueCautionDetailCompteCaution detailCompteCautionField;
		
		private System.DateTime dateOuvertureCompteCautionField;
		
        private bool dateOuvertureCompteCautionFieldSpecified;

        /// <remarks/>
		public string LibelleBanqueCaution {
			get {
				return this.libelleBanqueCautionField;
			}
			set {
				this.libelleBanqueCautionField = value;
			}
		}
		
		/// <remarks/>
		public PribeniaDonneesDossierCautionBanqueCautionAdresseBanqueCaution AdresseBanqueCaution {
			get {
				return this.adresseBanqueCautionField;
			}
			set {
				this.adresseBanqueCautionField = value;
			}
		}
		
		/// <remarks/>
		public PribeniaDonneesDossierCautionBanqueCautionDetailCompteCaution DetailCompteCaution {
			get {
				return this.detailCompteCautionField;
			}
			set {
				this.detailCompteCautionField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(DataType="date")]
		public System.DateTime DateOuvertureCompteCaution {
			get {
				return this.dateOuvertureCompteCautionField;
			}
			set {
				this.dateOuvertureCompteCautionField = value;
			}
		}
				
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool DateOuvertureCompteCautionSpecified {
			get {
				return this.dateOuvertureCompteCautionFieldSpecified;
			}
			set {
				this.dateOuvertureCompteCautionFieldSpecified = value;
			}
		}
	}
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class PribeniaDonneesDossierCautionBanqueCautionAdresseBanqueCaution {
		
		private string numRueBanqueCautionField;
		
		private string adresse1BanqueCautionField;
		
		private string adresse2BanqueCautionField;
		
		private string codePostalBanqueCautionField;
		
		private string villeBanqueCautionField;
		
		private string paysBanqueCautionField;
		
		/// <remarks/>
		public string NumRueBanqueCaution {
			get {
				return this.numRueBanqueCautionField;
			}
			set {
				this.numRueBanqueCautionField = value;
			}
		}
		
		/// <remarks/>
		public string Adresse1BanqueCaution {
			get {
				return this.adresse1BanqueCautionField;
			}
			set {
				this.adresse1BanqueCautionField = value;
			}
		}
		
		/// <remarks/>
		public string Adresse2BanqueCaution {
			get {
				return this.adresse2BanqueCautionField;
			}
			set {
				this.adresse2BanqueCautionField = value;
			}
		}
		
		/// <remarks/>
		public string CodePostalBanqueCaution {
			get {
				return this.codePostalBanqueCautionField;
			}
			set {
				this.codePostalBanqueCautionField = value;
			}
		}
		
		/// <remarks/>
		public string VilleBanqueCaution {
			get {
				return this.villeBanqueCautionField;
			}
			set {
				this.villeBanqueCautionField = value;
			}
		}
		
		/// <remarks/>
		public string PaysBanqueCaution {
			get {
				return this.paysBanqueCautionField;
			}
			set {
				this.paysBanqueCautionField = value;
			}
		}
	}
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class PribeniaDonneesDossierCautionBanqueCautionDetailCompteCaution {
		
		private string codeBanqueCautionField;
		
		private string codeGuichetCautionField;
		
		private string numCompteCautionField;
		
		private string cleRibCautionField;
		
		/// <remarks/>
		public string CodeBanqueCaution {
			get {
				return this.codeBanqueCautionField;
			}
			set {
				this.codeBanqueCautionField = value;
			}
		}
		
		/// <remarks/>
		public string CodeGuichetCaution {
			get {
				return this.codeGuichetCautionField;
			}
			set {
				this.codeGuichetCautionField = value;
			}
		}
		
		/// <remarks/>
		public string NumCompteCaution {
			get {
				return this.numCompteCautionField;
			}
			set {
				this.numCompteCautionField = value;
			}
		}
		
		/// <remarks/>
		public string CleRibCaution {
			get {
				return this.cleRibCautionField;
			}
			set {
				this.cleRibCautionField = value;
			}
		}
	}
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class PribeniaDonneesDossierCautionPersPhysiqueCaution {
		
		private PribeniaDonneesDossierCautionPersPhysiqueCautionEtatCivilCaution etatCivilCautionField;
		
		private PribeniaDonneesDossierCautionPersPhysiqueCautionNaissanceCaution naissanceCautionField;
		
		private PribeniaDonneesDossierCautionPersPhysiqueCautionSitFamCaution sitFamCautionField;
		
		private PribeniaDonneesDossierCautionPersPhysiqueCautionSitImmoCaution sitImmoCautionField;
		
		private PribeniaDonneesDossierCautionPersPhysiqueCautionSitProfCaution sitProfCautionField;
		
		private PribeniaDonneesDossierCautionPersPhysiqueCautionRevenusCaution revenusCautionField;
		
		private PribeniaDonneesDossierCautionPersPhysiqueCautionChargesCaution chargesCautionField;
		
		/// <remarks/>
		public PribeniaDonneesDossierCautionPersPhysiqueCautionEtatCivilCaution EtatCivilCaution {
			get {
				return this.etatCivilCautionField;
			}
			set {
				this.etatCivilCautionField = value;
			}
		}
		
		/// <remarks/>
		public PribeniaDonneesDossierCautionPersPhysiqueCautionNaissanceCaution NaissanceCaution {
			get {
				return this.naissanceCautionField;
			}
			set {
				this.naissanceCautionField = value;
			}
		}
		
		/// <remarks/>
		public PribeniaDonneesDossierCautionPersPhysiqueCautionSitFamCaution SitFamCaution {
			get {
				return this.sitFamCautionField;
			}
			set {
				this.sitFamCautionField = value;
			}
		}
		
		/// <remarks/>
		public PribeniaDonneesDossierCautionPersPhysiqueCautionSitImmoCaution SitImmoCaution {
			get {
				return this.sitImmoCautionField;
			}
			set {
				this.sitImmoCautionField = value;
			}
		}
		
		/// <remarks/>
		public PribeniaDonneesDossierCautionPersPhysiqueCautionSitProfCaution SitProfCaution {
			get {
				return this.sitProfCautionField;
			}
			set {
				this.sitProfCautionField = value;
			}
		}
		
		/// <remarks/>
		public PribeniaDonneesDossierCautionPersPhysiqueCautionRevenusCaution RevenusCaution {
			get {
				return this.revenusCautionField;
			}
			set {
				this.revenusCautionField = value;
			}
		}
		
		/// <remarks/>
		public PribeniaDonneesDossierCautionPersPhysiqueCautionChargesCaution ChargesCaution {
			get {
				return this.chargesCautionField;
			}
			set {
				this.chargesCautionField = value;
			}
		}
	}
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class PribeniaDonneesDossierCautionPersPhysiqueCautionEtatCivilCaution {
		
		private KSLBooleen estMasculinCautionField;
		
		private bool estMasculinCautionFieldSpecified;
		
		private string libQualiteCourtCautionField;
		
		private string libQualiteLongCautionField;
		
		private string nomCautionField;
		
		private string prenomCautionField;
		
		private string nomJFCautionField;
		
		private string nationaliteCautionField;
		
		/// <remarks/>
		public KSLBooleen EstMasculinCaution {
			get {
				return this.estMasculinCautionField;
			}
			set {
				this.estMasculinCautionField = value;
			}
		}
				
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool EstMasculinCautionSpecified {
			get {
				return this.estMasculinCautionFieldSpecified;
			}
			set {
				this.estMasculinCautionFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public string LibQualiteCourtCaution {
			get {
				return this.libQualiteCourtCautionField;
			}
			set {
				this.libQualiteCourtCautionField = value;
			}
		}
		
		/// <remarks/>
		public string LibQualiteLongCaution {
			get {
				return this.libQualiteLongCautionField;
			}
			set {
				this.libQualiteLongCautionField = value;
			}
		}
		
		/// <remarks/>
		public string NomCaution {
			get {
				return this.nomCautionField;
			}
			set {
				this.nomCautionField = value;
			}
		}
		
		/// <remarks/>
		public string PrenomCaution {
			get {
				return this.prenomCautionField;
			}
			set {
				this.prenomCautionField = value;
			}
		}
		
		/// <remarks/>
		public string NomJFCaution {
			get {
				return this.nomJFCautionField;
			}
			set {
				this.nomJFCautionField = value;
			}
		}
		
		/// <remarks/>
		public string NationaliteCaution {
			get {
				return this.nationaliteCautionField;
			}
			set {
				this.nationaliteCautionField = value;
			}
		}
	}
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class PribeniaDonneesDossierCautionPersPhysiqueCautionNaissanceCaution {
		
		private System.DateTime dateNaissCautionField;
		
		private bool dateNaissCautionFieldSpecified;
		
		private string lieuNaissCautionField;
		
		private string codePostalNaissCautionField;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(DataType="date")]
		public System.DateTime DateNaissCaution {
			get {
				return this.dateNaissCautionField;
			}
			set {
				this.dateNaissCautionField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool DateNaissCautionSpecified {
			get {
				return this.dateNaissCautionFieldSpecified;
			}
			set {
				this.dateNaissCautionFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public string LieuNaissCaution {
			get {
				return this.lieuNaissCautionField;
			}
			set {
				this.lieuNaissCautionField = value;
			}
		}
		
		/// <remarks/>
		public string CodePostalNaissCaution {
			get {
				return this.codePostalNaissCautionField;
			}
			set {
				this.codePostalNaissCautionField = value;
			}
		}
	}
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class PribeniaDonneesDossierCautionPersPhysiqueCautionSitFamCaution {
		
		private KSLCodeSitFam codeSitFamCautionField;
		
        private bool codeSitFamCautionFieldSpecified;
		
		private string libelleSitFamCautionField;
		
		private short nbEnfantsCautionField;
		
		private bool nbEnfantsCautionFieldSpecified;
				
		/// <remarks/>
		public KSLCodeSitFam CodeSitFamCaution {
			get {
				return this.codeSitFamCautionField;
			}
			set {
				this.codeSitFamCautionField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool CodeSitFamCautionSpecified {
			get {
				return this.codeSitFamCautionFieldSpecified;
			}
			set {
				this.codeSitFamCautionFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public string LibelleSitFamCaution {
			get {
				return this.libelleSitFamCautionField;
			}
			set {
				this.libelleSitFamCautionField = value;
			}
		}
		
		/// <remarks/>
		public short NbEnfantsCaution {
			get {
				return this.nbEnfantsCautionField;
			}
			set {
				this.nbEnfantsCautionField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool NbEnfantsCautionSpecified {
			get {
				return this.nbEnfantsCautionFieldSpecified;
			}
			set {
				this.nbEnfantsCautionFieldSpecified = value;
			}
		}
	}
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class PribeniaDonneesDossierCautionPersPhysiqueCautionSitImmoCaution {
		
		private string codeSitImmoCautionField;
		
		private string libelleSitImmoCautionField;
		
		private System.DateTime dateEntreeLogementCautionField;
		
        private bool dateEntreeLogementCautionFieldSpecified;

        /// <remarks/>
		public string CodeSitImmoCaution {
			get {
				return this.codeSitImmoCautionField;
			}
			set {
				this.codeSitImmoCautionField = value;
			}
		}
		
		/// <remarks/>
		public string LibelleSitImmoCaution {
			get {
				return this.libelleSitImmoCautionField;
			}
			set {
				this.libelleSitImmoCautionField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(DataType="date")]
		public System.DateTime DateEntreeLogementCaution {
			get {
				return this.dateEntreeLogementCautionField;
			}
			set {
				this.dateEntreeLogementCautionField = value;
			}
		}
				
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool DateEntreeLogementCautionSpecified {
			get {
				return this.dateEntreeLogementCautionFieldSpecified;
			}
			set {
				this.dateEntreeLogementCautionFieldSpecified = value;
			}
		}
	}
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class PribeniaDonneesDossierCautionPersPhysiqueCautionSitProfCaution {
		
		private string codeQualificationCautionField;
		
		private string libQualificationCautionField;
		
		private string codeContratCautionField;
		
		private string libContratCautionField;
		
		private string libSecteurCautionField;
		
		private System.DateTime dateDerniereSituationCautionField;
		
		private bool dateDerniereSituationCautionFieldSpecified;
		
		private PribeniaDonneesDossierCautionPersPhysiqueCautionSitProfCautionEmployeurCaution employeurCautionField;
		
		/// <remarks/>
		public string CodeQualificationCaution {
			get {
				return this.codeQualificationCautionField;
			}
			set {
				this.codeQualificationCautionField = value;
			}
		}
		
		/// <remarks/>
		public string LibQualificationCaution {
			get {
				return this.libQualificationCautionField;
			}
			set {
				this.libQualificationCautionField = value;
			}
		}
		
		/// <remarks/>
		public string CodeContratCaution {
			get {
				return this.codeContratCautionField;
			}
			set {
				this.codeContratCautionField = value;
			}
		}
		
		/// <remarks/>
		public string LibContratCaution {
			get {
				return this.libContratCautionField;
			}
			set {
				this.libContratCautionField = value;
			}
		}
		
		/// <remarks/>
		public string LibSecteurCaution {
			get {
				return this.libSecteurCautionField;
			}
			set {
				this.libSecteurCautionField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(DataType="date")]
		public System.DateTime DateDerniereSituationCaution {
			get {
				return this.dateDerniereSituationCautionField;
			}
			set {
				this.dateDerniereSituationCautionField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool DateDerniereSituationCautionSpecified {
			get {
				return this.dateDerniereSituationCautionFieldSpecified;
			}
			set {
				this.dateDerniereSituationCautionFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public PribeniaDonneesDossierCautionPersPhysiqueCautionSitProfCautionEmployeurCaution EmployeurCaution {
			get {
				return this.employeurCautionField;
			}
			set {
				this.employeurCautionField = value;
			}
		}
	}
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class PribeniaDonneesDossierCautionPersPhysiqueCautionSitProfCautionEmployeurCaution {
		
		private string raisonSocialeEmployeurCautionField;
		
		private PribeniaDonneesDossierCautionPersPhysiqueCautionSitProfCautionEmployeurCautionAdresseEmployeurCaution adresseEmployeurCautionField;
		
		private string numTelEmployeurCautionField;
		
		/// <remarks/>
		public string RaisonSocialeEmployeurCaution {
			get {
				return this.raisonSocialeEmployeurCautionField;
			}
			set {
				this.raisonSocialeEmployeurCautionField = value;
			}
		}
		
		/// <remarks/>
		public PribeniaDonneesDossierCautionPersPhysiqueCautionSitProfCautionEmployeurCautionAdresseEmployeurCaution AdresseEmployeurCaution {
			get {
				return this.adresseEmployeurCautionField;
			}
			set {
				this.adresseEmployeurCautionField = value;
			}
		}
		
		/// <remarks/>
		public string NumTelEmployeurCaution {
			get {
				return this.numTelEmployeurCautionField;
			}
			set {
				this.numTelEmployeurCautionField = value;
			}
		}
	}
}
