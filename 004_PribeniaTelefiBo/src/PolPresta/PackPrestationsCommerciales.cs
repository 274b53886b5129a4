/*
 * Serializable pack with a code and label, optional sale start and end dates, creation and
 * modification audit fields, and its commercial services. Code uses the services as an IList. The
 * serializer reaches them through a List-typed twin property that carries the same data member
 * name.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.PolPresta
{
	[DebuggerDisplay("PrestationCommercialePack[Code='{Code}' / Libelle='{Libelle}'")]
    [DataContract(IsReference = true, Namespace = "")]
	public class PackPrestationsCommerciales 
	{      

        [DataMember]
		public string Code { get; set; }

		[DataMember]
		public string Libelle { get; set; }
      
		/// <summary>
		/// Both sale dates are nullable, but DateCreation and DateModification below are not and
		/// stay DateTime.MinValue if never set.
		/// </summary>
		[DataMember]
		public DateTime? DateDebutCommercialisation { get; set; }

		[DataMember]
		public DateTime? DateFinCommercialisation { get; set; }

	    [DataMember]
	    public string LoginCreation { get; set; }

	    [DataMember]
	    public DateTime DateCreation { get; set; }

	    [DataMember]
	    public string LoginModification { get; set; }

	    [DataMember]
	    public DateTime DateModification { get; set; }

		/// <summary>
		/// This property is not a data member itself, and serialization goes through the twin
		/// below.
		/// </summary>
		public virtual IList<PrestationCommerciale> PrestationsCommerciales { get; set; }

		/// <summary>
		/// The getter converts the IList with ConvertToList because the data member is declared as
		/// List. The setter stores the incoming List directly, so both properties expose the same
		/// collection.
		/// </summary>
		[DataMember(Name = "PrestationsCommerciales")]
		public virtual List<PrestationCommerciale> _NotUse_PrestationsCommerciales
		{
			get { return PrestationsCommerciales.ConvertToList(); }
			set { PrestationsCommerciales = value; }
		}
	   
	}
}
