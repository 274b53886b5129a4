/*
 * Represents one reference-data quantième tied to a single financial product code, and exposes its
 * text as Libelle. The product code given at construction is the only extra state beyond the base
 * reference object. Matching against a product compares that stored code with the product's code,
 * which is how the container's GetAllActive filter selects entries.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTiers
{
	/// <inheritdoc cref="IQuantieme" />
	public class QuantiemeLocal : RefObjectBase<string, string, IQuantieme>, IQuantieme
	{
		/// <summary>
		/// Set once in the constructor and never changed; it may be null if the caller passes null.
		/// </summary>
		private readonly string _produitFinancierCode;

		/// <summary>
		/// Constructeur.
		/// </summary>
		/// <param name="code">Code.</param>
		/// <param name="value">Valeur.</param>
		/// <param name="stringCode">Code sous forme de chaine de caractère.</param>
		/// <param name="order">Ordre.</param>
		/// <param name="active">Est actif.</param>
		/// <param name="produitFinancierCode">Code du produit financier.</param>
		public QuantiemeLocal(string code, string value, string stringCode, long order, bool active, string produitFinancierCode)
			: base(code, value, stringCode, order, active)
		{
			// The code is stored exactly as received, so later comparisons are case-sensitive on
			// this raw value.
			_produitFinancierCode = produitFinancierCode;
		}

		/// <inheritdoc />
		public string Libelle
		{
			// Libelle is the base object's Text, unchanged, so it can be null when Text is.
			get { return Text; }
		}

		/// <inheritdoc />
		public string ProduitFinancierCode
		{
			get { return _produitFinancierCode; }
		}

		/// <inheritdoc />
		public bool EstQuantiemePourProduitFinancier(IProduitFinancier produitFinancier)
		{
			// A null product never matches, rather than being treated as a null code.
			if (null == produitFinancier)
				return false;

			// Delegates to the string overload, so both overloads share one comparison rule.
			return EstQuantiemePourProduitFinancier(produitFinancier.Code);
		}

		/// <inheritdoc />
		public bool EstQuantiemePourProduitFinancier(string produitFinancierCode)
			=> string.Compare(ProduitFinancierCode, produitFinancierCode) == 0;
	}
}
