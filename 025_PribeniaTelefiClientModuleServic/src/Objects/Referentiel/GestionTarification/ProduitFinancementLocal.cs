using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTarification
{
	/// <summary>
	/// Représente un objet "ProduitFinancement" au sens objet local dans le Cache
	/// </summary>
	public class ProduitFinancementLocal : RefObjectBase<int, int, IProduitFinancement>, IProduitFinancement
	{
		/// <summary>
		/// This holds the commercial product code. It is compared as a string against
		/// IProduitCommercial.Code.
		/// </summary>
		private readonly string _produitCommercialCode;
		/// <summary>
		/// This holds the financing type code. It is compared as an int against
		/// ITypeFinancement.Code.
		/// </summary>
		private readonly int _typeFinancementCode;

		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="code">Code de l'objet</param>
		/// <param name="value">Value de l'objet</param>
		/// <param name="stringCode">StringCode de l'objet</param>
		/// <param name="order">Ordre de l'objet</param>
		/// <param name="active">Est-ce que l'objet est actif</param>
		/// <param name="produitCommercialCode">Code du produit commercial</param>
		/// <param name="typeFinancementCode">Code du type de financement</param>
		public ProduitFinancementLocal(int code, int value, string stringCode, long order, bool active, string produitCommercialCode, int typeFinancementCode)
			: base(code, value, stringCode, order, active)
		{
			_produitCommercialCode = produitCommercialCode;
			_typeFinancementCode = typeFinancementCode;
		}


		/// <summary>
		/// Libellé du ProduitFinancement 
		/// (accessible aussi par <see cref="IRefObject{TPK,TPV}.Text"/> property)
		/// </summary>
		public string Libelle
		{
			// The label is not stored separately; it always comes from Text on the base object.
			get
			{
				// Règle du Libellé == Text
				return Text;
			}
		}

		/// <summary>
		/// Code du produit commercial de ce produit financier
		/// </summary>
		public string ProduitCommercialCode
		{
			get
			{
				return _produitCommercialCode;
			}
		}

		/// <summary>
		/// Code du type de financement de ce produit financier
		/// </summary>
		public int TypeFinancementCode
		{
			get
			{
				return _typeFinancementCode;
			}
		}

		/// <summary>
		/// Est ce que ce ProduitFinancement est pour le ProduitCommercial fournit
		/// </summary>
		/// <param name="produitCommercial">ProduitCommercial recherché</param>
		/// <returns>True si ce ProduitFinancement est associé au ProduitCommercial fourni</returns>
		public bool EstPourProduitCommercial(IProduitCommercial produitCommercial)
		{
			// A null product never matches, including products whose own commercial code is null.
			if (produitCommercial == null)
			{
				return false;
			}
			// The match uses only the code, so any instance carrying the same code counts.
			return EstPourProduitCommercial(produitCommercial.Code);
		}

		/// <summary>
		/// Est ce que ce ProduitFinancement est pour le ProduitCommercialCode fournit
		/// </summary>
		/// <param name="produitCommercialCode">Le Code ProduitCommercial recherché</param>
		/// <returns>True si ce ProduitFinancement est associé au ProduitCommercialCode fourni</returns>
		public bool EstPourProduitCommercial(string produitCommercialCode)
		{
			// Two null codes compare equal, giving true. The comparison is culture-sensitive and
			// case-sensitive.
			return string.Compare(ProduitCommercialCode, produitCommercialCode) == 0;
		}

		/// <summary>
		/// Est ce que ce ProduitFinancement est pour le TypeFinancement fournit
		/// </summary>
		/// <param name="typeFinancement">TypeFinancement recherchée</param>
		/// <returns>True si ce ProduitFinancement est associé au TypeFinancement fourni</returns>
		public bool EstPourTypeFinancement(ITypeFinancement typeFinancement)
		{
			// A null type never matches, which also prevents a match through a default code of 0.
			if (typeFinancement == null)
			{
				return false;
			}
			// The match uses only the integer code of the financing type.
			return EstPourTypeFinancement(typeFinancement.Code);
		}

		/// <summary>
		/// Est ce que ce ProduitFinancement est pour le TypeFinancementCode fournit
		/// </summary>
		/// <param name="typeFinancementCode">Le Code TypeFinancementCode recherché</param>
		/// <returns>True si ce ProduitFinancement est associé au TypeFinancementCode fourni</returns>
		public bool EstPourTypeFinancement(int typeFinancementCode)
		{
			// This is plain integer equality. A code of 0 matches any object that stores 0.
			return TypeFinancementCode == typeFinancementCode;
		}
	}
}
