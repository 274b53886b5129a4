namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTarification
{
	using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
	using Pribenia.Telefi.Client.Infrastructure.RefObjects;

	/// <summary>
	/// Représente un type de financement en local.
	/// </summary>
	/// <seealso cref="RefObjectBase{TCode, TValue, TInterface}" />
	public class TypeFinancementLocal : RefObjectBase<int, int, ITypeFinancement>, ITypeFinancement
	{
		/// <summary>
		/// All five criteria are fixed at construction and never change afterwards.
		/// </summary>
		private readonly bool _estPalierSecable;
		private readonly string _produitFinancierCode;
		private readonly string _structureFinanciereCode;
		private readonly string _typeEngagementRepriseCode;
		private readonly string _typeTarificationCode;

		/// <summary>
		/// Initializes a new instance of the <see cref="TypeFinancementLocal"/> class.
		/// Initialise une nouvelle instance de la classe <see cref="TypeFinancementLocal"/>.
		/// </summary>
		/// <param name="code">The code.</param>
		/// <param name="value">The value.</param>
		/// <param name="stringCode">The string code.</param>
		/// <param name="order">The order.</param>
		/// <param name="active">if set to <c>true</c> [active].</param>
		/// <param name="produitFinancierCode">The produit financier code.</param>
		/// <param name="structureFinanciereCode">The structure financiere code.</param>
		/// <param name="typeEngagementRepriseCode">The type engagement reprise code.</param>
		/// <param name="typeTarificationCode">The type tarification code.</param>
		/// <param name="estPalierSecable">if set to <c>true</c> [est palier secable].</param>
		public TypeFinancementLocal(int code, int value, string stringCode, long order, bool active, string produitFinancierCode, string structureFinanciereCode, string typeEngagementRepriseCode, string typeTarificationCode, bool estPalierSecable) : base(code, value, stringCode, order, active)
		{
			_produitFinancierCode = produitFinancierCode;
			_structureFinanciereCode = structureFinanciereCode;
			_typeEngagementRepriseCode = typeEngagementRepriseCode;
			_typeTarificationCode = typeTarificationCode;
			_estPalierSecable = estPalierSecable;
		}

		/// <summary>
		/// Gets a value indicating whether [est palier secable].
		/// </summary>
		///   <returns>true if [est palier secable]; otherwise, false.<br /></returns>
		public bool EstPalierSecable
		{
			get
			{
				return _estPalierSecable;
			}
		}

		/// <summary>
		/// Obtient le libellé du type de financement.
		/// </summary>
		///   <returns>Le libellé du type de financement.<br /></returns>
		public string Libelle
		{
			get
			{
				return Text;
			}
		}

		/// <summary>
		/// Obtient le code du produit financier du type de financement.
		/// </summary>
		///   <returns>Le code du produit financier.<br /></returns>
		public string ProduitFinancierCode
		{
			get
			{
				return _produitFinancierCode;
			}
		}

		/// <summary>
		/// Obtient le code de la structure financière du type de financement.
		/// </summary>
		///   <returns>Le code de la structure financière.<br /></returns>
		public string StructureFinanciereCode
		{
			get
			{
				return _structureFinanciereCode;
			}
		}

		/// <summary>
		/// Obtient le code du type engagement reprise du type de financement.
		/// </summary>
		///   <returns>Le code du type engagement reprise.<br /></returns>
		public string TypeEngagementRepriseCode
		{
			get
			{
				return _typeEngagementRepriseCode;
			}
		}

		/// <summary>
		/// Obtient le code du type de tarification du type de financement.
		/// </summary>
		///   <returns>Le code du type de tarification.<br /></returns>
		public string TypeTarificationCode
		{
			get
			{
				return _typeTarificationCode;
			}
		}

		/// <summary>
		/// Indique si c'est un tpe de financement pour un produit financier.
		/// </summary>
		/// <param name="produitFinancier">Produit financier</param>
		///   <returns>true si le type de financement est un type de financement pour produit financier; otherwise, false.<br /></returns>
		public bool EstTypeFinancementPourProduitFinancier(IProduitFinancier produitFinancier)
		{
			// A null product never matches, even if the product financier code is null; the string
			// overload would treat null against null as equal.
			if (produitFinancier == null)
			{
				return false;
			}

			return EstTypeFinancementPourProduitFinancier(produitFinancier.Code);
		}

		/// <summary>
		/// Indique si c'est un tpe de financement pour un produit financier.
		/// </summary>
		/// <param name="produitFinancierCode">Produit financier Code</param>
		///   <returns>true si le type de financement est un type de financement pour produit financier; otherwise, false.<br /></returns>
		public bool EstTypeFinancementPourProduitFinancier(string produitFinancierCode)
		{
			// string.Compare gives 0 when both are null, so a financing type with no product code
			// matches a null code. The comparison is culture-sensitive and case-sensitive, so "ab"
			// and "AB" do not match.
			return string.Compare(this.ProduitFinancierCode, produitFinancierCode) == 0;
		}

		/// <summary>
		/// Indique si c'est un tpe de financement pour un structure financière.
		/// </summary>
		/// <param name="structureFinanciere">structure financière</param>
		///   <returns>true si le type de financement est un type de financement pour structure financière; otherwise, false.<br /></returns>
		public bool EstTypeFinancementPourStructureFinanciere(IStructureFinanciere structureFinanciere)
		{
			// A null structure gives false rather than comparing a null code, unlike the string
			// overload.
			if (structureFinanciere == null)
			{
				return false;
			}

			return EstTypeFinancementPourStructureFinanciere(structureFinanciere.Code);
		}

		/// <summary>
		/// Indique si c'est un tpe de financement pour un structure financière.
		/// </summary>
		/// <param name="structureFinanciereCode">structure financière code</param>
		///   <returns>true si le type de financement est un type de financement pour structure financière; otherwise, false.<br /></returns>
		public bool EstTypeFinancementPourStructureFinanciere(string structureFinanciereCode)
		{
			// Same rules as the product comparison: null equals null, case matters, current
			// culture applies.
			return string.Compare(this.StructureFinanciereCode, structureFinanciereCode) == 0;
		}

		/// <summary>
		/// Indique si c'est un tpe de financement pour un type engagement reprise.
		/// </summary>
		/// <param name="typeEngagementReprise">type engagement reprise</param>
		///   <returns>true si le type de financement est un type de financement pour type engagement reprise; otherwise, false.<br /></returns>
		public bool EstTypeFinancementPourTypeEngagementReprise(ITypeEngagementReprise typeEngagementReprise)
		{
			// A null commitment type is rejected here before its code is read.
			if (typeEngagementReprise == null)
			{
				return false;
			}

			return EstTypeFinancementPourTypeEngagementReprise(typeEngagementReprise.Code);
		}

		/// <summary>
		/// Indique si c'est un tpe de financement pour un type engagement reprise.
		/// </summary>
		/// <param name="typeEngagementRepriseCode">type engagement reprise code</param>
		///   <returns>true si le type de financement est un type de financement pour type engagement reprise; otherwise, false.<br /></returns>
		public bool EstTypeFinancementPourTypeEngagementReprise(string typeEngagementRepriseCode)
		{
			// The code compared is the one the loader stores; with null on both sides the result
			// is true.
			return string.Compare(this.TypeEngagementRepriseCode, typeEngagementRepriseCode) == 0;
		}

		/// <summary>
		/// Indique si c'est un tpe de financement pour un type tarification.
		/// </summary>
		/// <param name="typeTarificationCode">type tarification code</param>
		///   <returns>true si le type de financement est un type de financement pour type tarification; otherwise, false.<br /></returns>
		public bool EstTypeFinancementPourTypeTarification(string typeTarificationCode)
		{
			// There is no object overload for the pricing type, so callers pass the code directly;
			// a null code matches a financing type whose pricing code is also null.
			return string.Compare(this.TypeTarificationCode, typeTarificationCode) == 0;
		}
	}
}
