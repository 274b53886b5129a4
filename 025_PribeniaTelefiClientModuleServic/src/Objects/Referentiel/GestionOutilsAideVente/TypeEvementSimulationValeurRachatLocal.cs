using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionOutilsAideVente;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionOutilsAideVente
{
	#region public class TypeEvementSimulationValeurRachatLocal : RefObjectBase<int, string, ITypeEvementSimulationValeurRachat>, ITypeEvementSimulationValeurRachat
	/// <summary>
	/// Représentation d'un type de simulation valeur de rachat.
	/// </summary>
	/// <remarks>
	/// L'implémentation est réalisée dans la couche d'accès aux données sous forme de data adpter et data loader par le biais de la classe TypeEvementSimulationValeurRachatDataLoader.
	/// </remarks>
	/// <seealso cref="ITypeEvementSimulationValeurRachat"/>
	public class TypeEvementSimulationValeurRachatLocal : RefObjectBase<int, string, ITypeEvementSimulationValeurRachat>, ITypeEvementSimulationValeurRachat
	{
		#region Constructeurs & destructeurs
		/// <summary>
		/// Construit une instance de <see cref="TypeEvementSimulationValeurRachatLocal"/> à partir d'un code, d'une valeur, d'un code sous forme dchaine, de l'ordre d'un objet et d'un indicateur d'activité.
		/// </summary>
		/// <param name="code">Code de l'objet.</param>
		/// <param name="value">Valeur de l'objet.</param>
		/// <param name="stringCode"> Code de l'objet sous forme de chaine de caractère.</param>
		/// <param name="order">Ordre de l'objet.</param>
		/// <param name="active">Indicateur d'activité de l'objet.</param>
		/// <remarks>
		/// Un objet métier local est toujours instancié par la couche d'accès aux données via l'implémentation de la méthode <see cref="RefObjectDataLoaderAdapter{TKey,TComparable,TRefObject}.CreateRefObject"/>.
		/// </remarks>
		public TypeEvementSimulationValeurRachatLocal(int code, string value, string stringCode, long order, bool active)
			: base(code, value, stringCode, order, active)
		{
		}
		#endregion

		#region Implémentaitons de l'interface
		#region public string Libelle {get;}
		/// <summary>
		/// Libellé de l'objet formaté via la culture courante.
		/// </summary>
		public string Libelle
		{
			// Libelle is the Text held by the base class, while LibelleCourt goes through the
			// localized properties, so the two can come from different sources.
			get { return Text; }
		}
		#endregion

		#region public string LibelleCourt {get;}
		/// <summary>
		/// Libellé Court.
		/// </summary>
		public string LibelleCourt
		{
			// This reads the localized value registered for LibelleCourt; it depends on the loader
			// declaring that property as localized.
			get { return LocalizedPropertiesContainer.GetLocalizedString(c => c.LibelleCourt); }
		}
		#endregion
		#endregion
	}
	#endregion
}
