namespace Pribenia.Telefi.Bo.Propositions
{
	// Eléments du schéma des propositions que le code ne fait que nommer : ils sont vides.
	
	/// <remarks/>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public partial class PribeniaDonneesDossierCautionPersMoraleCaution {
	}
	
	/// <remarks/>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public partial class PribeniaDonneesDossierCautionPersPhysiqueCautionRevenusCaution {
	}
	
	/// <remarks/>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public partial class PribeniaDonneesDossierCautionPersPhysiqueCautionChargesCaution {
	}
	
	/// <remarks/>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public partial class PribeniaDonneesDossierCautionPersPhysiqueCautionSitProfCautionEmployeurCautionAdresseEmployeurCaution {
	}
	
	/// <remarks/>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public partial class PribeniaDonneesDossierClientPersMoraleClient {
	}
	
	/// <remarks/>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public partial class PribeniaDonneesDossierClientPersPhysiqueClientSitFamClient {
	}
	
	/// <remarks/>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public partial class PribeniaDonneesDossierClientPersPhysiqueClientSitImmoClient {
	}
	
	/// <remarks/>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public partial class PribeniaDonneesDossierClientPersPhysiqueClientSitProfClient {
	}
	
	/// <remarks/>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public partial class PribeniaDonneesDossierClientPersPhysiqueClientRevenusClient {
	}
	
	/// <remarks/>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public partial class PribeniaDonneesDossierClientPersPhysiqueClientChargesClient {
	}
	
	/// <remarks/>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public partial class PribeniaDonneesDossierCoClient {
	}
	
	/// <remarks/>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public partial class PribeniaDonneesDossierPayeur {
	}
	
	/// <remarks/>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public partial class PribeniaDonneesDossierFournisseur {
	}
	
	/// <remarks/>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public partial class PribeniaDonneesDossierApporteur {
	}
}
