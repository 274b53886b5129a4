/*
 * Serializable data contract grouping code and label string pairs, a result date, nullable
 * doubles, an acceptance flag and three child lists of Coherence, Condition and Explication
 * entries.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Decision
{
	[DataContract]
	public class ComplementPreco
	{
		[DataMember]
		public string CodeAnterioriteContractants { get; set; }

		[DataMember]
		public string LibelleAnterioriteContractants { get; set; }

		[DataMember]
		public string CodeAnterioriteAvalistes { get; set; }

		[DataMember]
		public string LibelleAnterioriteAvalistes { get; set; }

		/// <summary>
		/// Not nullable, so an unset value is serialized as DateTime.MinValue rather than being
		/// left out.
		/// </summary>
		[DataMember]
		public DateTime DateResultat { get; set; }

		[DataMember]
		public string ResultatScore { get; set; }

		[DataMember]
		public string CodeProfilRisque { get; set; }

		[DataMember]
		public string LibelleProfilRisque { get; set; }

		[DataMember]
		public double? Vp

		{
			get;
			set;
		}

		[DataMember]
		public string CodeI6Previsionnel { get; set; }

		[DataMember]
		public string LibelleI6Previsionnel { get; set; }

		[DataMember]
		public string CodeTypeGarantie { get; set; }

		[DataMember]
		public string LibelleTypeGarantie { get; set; }

		[DataMember]
		public string CodeDemandeGarantie { get; set; }

		[DataMember]
		public string LibelleDemandeGarantie { get; set; }

		/// <summary>
		/// None of the three lists is initialized here, so each stays null unless the caller
		/// assigns it.
		/// </summary>
		[DataMember]
		public List<Coherence> Coherences { get; set; }

		[DataMember]
		public List<Condition> Conditions { get; set; }

		[DataMember]
		public List<Explication> Explications { get; set; }

		/// <summary>
		/// This property and the next three have no DataMember attribute, so DataContractSerializer
		/// leaves them out of the serialized form and they exist only in memory.
		/// </summary>
		public string CodeAllegementJustificatifs { get; set; }

		public double? TauxEndettementMenage { get; set; }

		public double? MontantValeurSaisie { get; set; }

		public double? MontantValeurPreco { get; set; }

		[DataMember]
		public bool? IsAcceptationPossible { get; set; }

		[DataMember]
		public string TypePouvoirUtilise { get; set; }

		[DataMember]
		public string NumeroAffaireEkipCompensee { get; set; }

		/// <summary>
		/// A plain double that defaults to 0 when never set, unlike the nullable doubles above.
		/// </summary>
		[DataMember]
		public double MontantAffaireCompensee { get; set; }
	}
}
