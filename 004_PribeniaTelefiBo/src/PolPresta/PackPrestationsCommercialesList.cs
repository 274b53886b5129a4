/*
 * Serializable flat record joining one CodePack to a single PrestationCommerciale, with creation
 * and modification logins and timestamps.
 */
using System;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.PolPresta
{
	[DebuggerDisplay("PrestationCommercialePack[Code='{Code}' / Libelle='{Libelle}'")]
	[DataContract(IsReference = true, Namespace = "")]
	public class PackPrestationsCommercialesList
	{
		[DataMember]
		public string CodePack { get; set; }

		[DataMember]
		public string LoginCreation { get; set; }

		[DataMember]
		public DateTime DateCreation { get; set; }

		[DataMember]
		public string LoginModification { get; set; }

		[DataMember]
		public DateTime DateModification { get; set; }

		/// <summary>
		/// This holds exactly one service per instance, unlike PackPrestationsCommerciales, which
		/// carries a list.
		/// </summary>
		[DataMember]
		public PrestationCommerciale PrestationCommerciale { get; set; }
	}
}
