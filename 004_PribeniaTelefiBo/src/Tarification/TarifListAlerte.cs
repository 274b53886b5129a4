/*
 * Pairs an alert type code with an on/off flag for serialization; the constructors turn a missing
 * flag into false and a missing type object into an empty code.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tarification
{
	[DataContract]
	public class TarifListAlerte
	{
		public TarifListAlerte()
		{
		}

		public TarifListAlerte(bool? active)
		{
			Type = string.Empty;
			Active = active.GetValueOrDefault();
		}

		public TarifListAlerte(string type, bool active)
		{
			Type = type;
			Active = active;
		}

		public TarifListAlerte(TarificationAlerteType type, bool active)
		{
			Type = type != null ? type.Code : string.Empty;
			Active = active;
		}

		#region Propriétés persistantes

		[DataMember]
		public virtual bool Active { get; set; }

		[DataMember]
		public virtual string Type { get; set; }

		#endregion
	}
}
