/*
 * Records one pledge fee applied to a tariff: its amount, its per-period amount, its spreading and
 * optional rate, and the instalment range it covers. CopyTo transfers these values onto another
 * instance. The FraisGage alias pins that name to the PolPrix type used by the property of the
 * same name.
 */
using System;
using System.Diagnostics;
using System.Runtime.Serialization;
using Pribenia.Telefi.Bo.PolPrix;
using FraisGage = Pribenia.Telefi.Bo.PolPrix.FraisGage;

namespace Pribenia.Telefi.Bo.Tarification
{
	/// <summary>
	/// IsReference makes the serializer write each instance once and refer back to it by id, so an
	/// instance reached twice in the same graph is not duplicated.
	/// </summary>
	[DebuggerDisplay("TarifFraisGage[IdTarifFraisGage={IdTarificationFraisGage} / MontantTTC={MontantTTC} / EcheanceNumeroDebut={EcheanceNumeroDebut} / EcheanceNumeroFin={EcheanceNumeroFin} / FraisGage={FraisGage}]")]
	[DataContract(IsReference = true, Namespace = "")]
	public class TarificationFraisGage
	{
		#region Propriétés persistantes

		[DataMember]
		public virtual int EcheanceNumeroDebut { get; set; }

		[DataMember]
		public virtual int EcheanceNumeroFin { get; set; }

		[DataMember]
		public virtual FraisGage FraisGage { get; set; }

		[DataMember]
		public virtual string IdTarificationFraisGage { get; set; }

		[DataMember]
		public virtual double MontantFraisGage { get; set; }

		[DataMember]
		public virtual Tarif Tarif { get; set; }

		[DataMember]
		public virtual double MontantParPeriode { get; set; }

		[DataMember]
		public virtual int EtalementFrais { get; set; }

		[DataMember]
		public virtual double? TauxFrais { get; set; }

		#endregion

		/// <summary>
		/// Copies every value except IdTarificationFraisGage, so the target keeps its own id. Tarif
		/// and FraisGage are assigned, not cloned. A null target throws ArgumentNullException
		/// before anything changes.
		/// </summary>
		public virtual void CopyTo(TarificationFraisGage tarificationFraisGage)
		{
			if(null == tarificationFraisGage) throw new ArgumentNullException("tarificationFraisGage");

			tarificationFraisGage.MontantFraisGage = MontantFraisGage;
			tarificationFraisGage.EcheanceNumeroDebut = EcheanceNumeroDebut;
			tarificationFraisGage.EcheanceNumeroFin = EcheanceNumeroFin;
			tarificationFraisGage.FraisGage = FraisGage;
			tarificationFraisGage.Tarif = Tarif;
			tarificationFraisGage.EtalementFrais = EtalementFrais;
			tarificationFraisGage.MontantParPeriode = MontantParPeriode;
			tarificationFraisGage.TauxFrais = TauxFrais;
		}
	}
}
