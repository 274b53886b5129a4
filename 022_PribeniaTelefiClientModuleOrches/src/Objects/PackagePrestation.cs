/*
 * Describes a package of commercial services. The package holds a mutable list of service states,
 * its own state, and active and complete flags. It answers whether a given service, or a set of
 * them, belongs to it. A service is matched on its metadata code together with its application
 * type. Adding a service replaces any entry that has the same match key. Two packages are equal
 * when their package codes are equal.
 */
using System.Collections.Generic;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects
{
	using System.Linq;

	using Pribenia.Telefi.Bo;
	using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
	using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;

	public class PackagePrestation : IPackagePrestation
	{
		public IList<IPrestationEtat> PrestasCommercialesPackage { get; set; }
		public string CodePackage { get; set; }
		public bool EstActif { get; set; }
		public IPrestationEtat PackageEtat { get; set; }
		public bool EstComplet { get; set; }

		/// <summary>
		/// A service matches only when both the code string and the application type are equal; the
		/// type is compared with ==, which for this interface type is reference equality.
		/// </summary>
		public bool EstPrestaCommercialeDansLePackage(
			string code,
			ITypeApplicationPrestation type)
		{
			return this.PrestasCommercialesPackage.Any(p => p.Metadata.Code == code && p.Metadata.TypeApplicationPrestation == type);
		}

		/// <summary>
		/// Checks each service through the single-service lookup; an empty sequence yields true.
		/// </summary>
		public bool SontPrestaCommercialesDansLePackage(IEnumerable<IPrestationEtat> prestas)
		{
			return prestas.All(presta => this.EstPrestaCommercialeDansLePackage(presta.Metadata.Code, presta.Metadata.TypeApplicationPrestation));
		}

		public IPrestationEtat ObtenirPrestaCommercialParCodeEtTypeApplication(string code, ITypeApplicationPrestation type)
		{
			return this.PrestasCommercialesPackage.Find(p => p.Metadata.Code == code && p.Metadata.TypeApplicationPrestation == type);
		}

		public bool Equals(IPackagePrestation other) { return this.CodePackage == other?.CodePackage; }

		/// <summary>
		/// Upsert keyed on code and application type: an existing match is removed before the new
		/// state is appended, so a replaced entry moves to the end of the list instead of keeping
		/// its old position.
		/// </summary>
		public void AjoutOuMetAJourPrestaComm(IPrestationEtat presta)
		{
			var existante = this.ObtenirPrestaCommercialParCodeEtTypeApplication(presta.Metadata.Code, presta.Metadata.TypeApplicationPrestation);
			if (existante != null)
			{
				this.PrestasCommercialesPackage.Remove(existante);
			}

			this.PrestasCommercialesPackage.Add(presta);
		}
	}
}
