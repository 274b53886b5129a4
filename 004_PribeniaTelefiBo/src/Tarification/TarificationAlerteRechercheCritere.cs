/*
 * Search criteria for tarification alerts, filtering by alert type codes and tarification ids.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tarification
{
	[DataContract(IsReference = true, Namespace = "")]
	public class TarificationAlerteRechercheCritere : RechercheCritereBase<TarificationAlerte>
	{
		#region Propriétés
		[DataMember]
		public virtual List<String> AlerteTypeCodes { get; set; }

		/// <summary>
		/// Results are sorted by "Type" unless another order is requested.
		/// </summary>
		public override string OrderPropertyDefault
		{
			get { return "Type"; }
		}

		/// <summary>
		/// "ta" is the alias this criteria class gives the TarificationAlerte root.
		/// </summary>
		public override string RootAlias
		{
			get { return "ta"; }
		}

		[DataMember]
		public virtual List<Int64> TarificationIds { get; set; }
		#endregion
	}
}
