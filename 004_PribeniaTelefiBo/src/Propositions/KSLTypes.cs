namespace Pribenia.Telefi.Bo.Propositions
{
	// Listes de valeurs (KSL) du schéma des propositions, avec les seules valeurs employées par le code.

	/// <remarks/>
	[System.SerializableAttribute()]
	public enum KSLBooleen {
		
		/// <remarks/>
		N,
	}
	
	/// <remarks/>
	[System.SerializableAttribute()]
	public enum KSLCodeTypeTiers {
	}
	
	/// <remarks/>
	[System.SerializableAttribute()]
	public enum KSLCodeRelation {
	}
	
	/// <remarks/>
	[System.SerializableAttribute()]
	public enum KSLCodeSitFam {
	}
	
	/// <remarks/>
	[System.SerializableAttribute()]
	public enum KSLMonnaie {
	}
	
	/// <remarks/>
	[System.SerializableAttribute()]
	public enum KSLCodeTypeProduit {
	}
	
	/// <remarks/>
	[System.SerializableAttribute()]
	public enum KSLCodeProduit {
	}
	
	/// <remarks/>
	[System.SerializableAttribute()]
	public enum KSLCodeMarche {
	}
	
	/// <remarks/>
	[System.SerializableAttribute()]
	public enum KSLCodeSociete {
	}
	
	/// <remarks/>
	[System.SerializableAttribute()]
	public enum KSLCodeService {
	}
	
	/// <remarks/>
	[System.SerializableAttribute()]
	public enum KSLTypePackagePrestation {
	}
}
