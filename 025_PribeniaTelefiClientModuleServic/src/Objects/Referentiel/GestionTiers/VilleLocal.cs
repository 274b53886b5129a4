using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTiers
{
	#region public class VilleLocal : RefObjectBase<string , string ,IVille>

	/// <summary>
	/// Représentation d'une ville.
	/// </summary>
	/// <remarks>
	/// L'implémentation est réalisée dans la couche d'accès aux données sous forme de data adpter et data loader par le biais de la classe VilleDataLoader.
	/// </remarks>
	/// <seealso cref="IVille"/>
	public class VilleLocal : RefObjectBase<string, string, IVille>, IVille
	{
		/// <summary>
		/// All fields are readonly and set only in the constructor, so an instance never changes
		/// once it is built.
		/// </summary>
		private readonly string _codeInsee;
		private readonly string _codePays;
		private readonly string _codePostal;
		private readonly string _libelleBureauDistributeur;
		private readonly string _libelleCommune;
		private readonly string _libelleCommuneWithCodePostal;
		/// <summary>
		/// Construit une instance de <see cref="VilleLocal"/> à partir d'un code, d'une valeur, d'un code sous forme dchaine, de l'ordre d'un objet et d'un indicateur d'activité.
		/// </summary>
		/// <param name="code">Code de l'objet.</param>
		/// <param name="value">Valeur de l'objet.</param>
		/// <param name="stringCode"> Code de l'objet sous forme de chaine de caractère.</param>
		/// <param name="order">Ordre de l'objet.</param>
		/// <param name="active">Indicateur d'activité de l'objet.</param>
		/// <param name="libelleCommune">Libellé du commune</param>
		/// <param name="libelleCommuneWithCodePostal">Libellé du commune + code postal</param>
		/// <param name="bureauDistributeur">bureau du distibuteur</param>
		/// <param name="codePostal">Code Postal</param>
		/// <param name="codePays">Code du pays</param>
		/// <param name="codeInsee">Code insee</param>
		/// <remarks>
		/// Un objet métier local est toujours instancié par la couche d'accès aux données via l'implémentation de la méthode <see cref="RefObjectDataLoaderAdapter{TKey,TComparable,TRefObject}.CreateRefObject"/>.
		/// </remarks>
		public VilleLocal(string code, string value, string stringCode, long order, bool active, string libelleCommune, string libelleCommuneWithCodePostal, string bureauDistributeur, string codePostal, string codePays, string codeInsee)
			: base(code, value, stringCode, order, active)
		{
			// The values are stored as given; a null argument gives a null property.
			_libelleCommune = libelleCommune;
			_libelleBureauDistributeur = bureauDistributeur;
			_codePostal = codePostal;
			_codePays = codePays;
			_codeInsee = codeInsee;
			_libelleCommuneWithCodePostal = libelleCommuneWithCodePostal;
		}

		#region Implement IVille
		#region public string CodeInsee {get;}
		/// <summary>
		/// Code Insee de la ville.
		/// </summary>
		public string CodeInsee
		{
			get { return _codeInsee; }
		}
		#endregion

		#region public string CodePays {get;}
		/// <summary>
		/// Code du pays
		/// </summary>
		public string CodePays
		{
			get { return _codePays; }
		}
		#endregion

		#region public string CodePostal {get;}
		/// <summary>
		/// Le code postal.
		/// </summary>
		public string CodePostal
		{
			get { return _codePostal; }
		}
		#endregion

		#region public string Libelle {get;}
		/// <summary>
		/// Libelle and LibelleCommune both return the same field, so they always hold equal values.
		/// </summary>
		public string Libelle
		{
			get { return _libelleCommune; }
		}
		#endregion

		#region public string LibelleBureauDistributeur {get;}
		/// <summary>
		/// This holds the bureauDistributeur constructor argument unchanged.
		/// </summary>
		public string LibelleBureauDistributeur
		{
			get { return _libelleBureauDistributeur; }
		}
		#endregion

		#region public string LibelleCommune {get;}
		public string LibelleCommune
		{
			get { return _libelleCommune; }
		}
		#endregion

		#region public string LibelleCommuneWithCodePostal {get;}
		/// <summary>
		/// In VilleContainer this value is built as "{LibelleCommune} - {CodePostal}", for example
		/// "Lyon - 69001".
		/// </summary>
		public string LibelleCommuneWithCodePostal
		{
			get { return _libelleCommuneWithCodePostal; }
		}
		#endregion
		#endregion
	}
	#endregion
}
