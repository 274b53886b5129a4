/*
 * Carries the display states that TarifList.CalculeEtats derives from its alert flags, as a
 * serializable data contract with independent booleans plus the deposited-pieces state.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tarification
{
	[DataContract]
	public class TarifListEtats
	{
		[DataMember]
		public bool DematerialiseeClientEspaceOuvert { get; set; }

		[DataMember]
		public bool EstDematerialisee { get; set; }

		[DataMember]
		public bool EstSigneeElectroniquement { get; set; }

		[DataMember]
		public TarifListEtatPiecesDeposees EtatPiecesDeposees { get; set; }

		[DataMember]
		public bool EstDemandePassageSansSuiteAgence { get; set; }

		[DataMember]
		public bool EstDemandePassageSansSuiteApporteur { get; set; }
	}
}
