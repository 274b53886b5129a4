using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionOutilsAideVente;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionOutilsAideVente
{
	#region public class TypeEvementSimulationValeurRachatContainer : RefObjectContainerBase<int, string, ITypeEvementSimulationValeurRachat>,

	/// <summary>
	/// Représente le container des types de simulation valeur de rachat.
	/// </summary>
	/// <remarks>
	/// L'inscription du component se fait de manière automatique. Cet attribut est défini pour la lisibilité du code.
	/// </remarks>
	[InversionOfControlComponent(serviceTypeReturned: typeof(ITypeEvementSimulationValeurRachatContainer))]
	public class TypeEvementSimulationValeurRachatContainer : RefObjectContainerBase<int, string, ITypeEvementSimulationValeurRachat>,
		ITypeEvementSimulationValeurRachatContainer
	{
		#region Constructeurs & Destructeurs

		/// <summary>
		/// Construit une instance de <see cref="TypeEvementSimulationValeurRachatContainer"/> à partir d'une référence sur un rechargeur et sur un loader
		/// </summary>
		/// <param name="refresher">Référence sur le rechargeur du container gérée par le fwk</param>
		/// <param name="dataLoader">Référence sur le loader du container gérée par le fwk</param>
		public TypeEvementSimulationValeurRachatContainer(RefObjectContainerRefresher refresher,
			ITypeEvementSimulationValeurRachatDataLoader dataLoader)
			: base(refresher, dataLoader)
		{
		}
		#endregion

		#region Implement ITypeEvementSimulationValeurRachatContainer
		#region public ITypeEvementSimulationValeurRachat Duree {get;}

		/// <summary>
		/// Retourner le type de simulation valeur de rachat correspondant à la "durée".
		/// </summary>
		public ITypeEvementSimulationValeurRachat Duree
		{
			// Codes 1, 2 and 3 are the fixed codes for Echeance, Duree and Mensualite, and each
			// Est* method compares against one of them. If a code is absent from the loaded data,
			// the property returns whatever Get gives for an unknown code.
			get { return Get(2); }
		}
		#endregion

		#region public ITypeEvementSimulationValeurRachat Echeance {get;}
		/// <summary>
		/// Retourner le type de simulation valeur de rachat correspondant à la "Echeance".
		/// </summary>
		public ITypeEvementSimulationValeurRachat Echeance
		{
			get { return Get(1); }
		}
		#endregion

		#region public ITypeEvementSimulationValeurRachat Mensualite {get;}
		/// <summary>
		/// Retourner le type de simulation valeur de rachat correspondant à la "Mensualite".
		/// </summary>
		public ITypeEvementSimulationValeurRachat Mensualite
		{
			get { return Get(3); }
		}
		#endregion

		#region public bool EstDuree(ITypeEvementSimulationValeurRachat typeEvementSimulationValeurRachat)
		/// <summary>
		/// Déterminer si le type de simulation valeur de rachat fournit correspond à la "Durée".
		/// </summary>
		/// <param name="typeEvementSimulationValeurRachat">Le type de simulation valeur de rachat.</param>
		/// <returns>True si le type de simulation valeur de rachat correspond à la "Durée", sinon false.</returns>
		public bool EstDuree(ITypeEvementSimulationValeurRachat typeEvementSimulationValeurRachat)
		{
			// IsEqualsAndNotNull is used so that a null argument, or a reference type that did not
			// load, is never reported as a match.
			return IsEqualsAndNotNull(Duree, typeEvementSimulationValeurRachat);
		}
		#endregion

		#region public bool EstDuree(int typeEvementSimulationValeurRachatCode)
		/// <summary>
		/// Déterminer si le type de simulation valeur de rachat fournit correspond à la "Durée".
		/// </summary>
		/// <param name="typeEvementSimulationValeurRachatCode">Le code du type de simulation valeur de rachat.</param>
		/// <returns>True si le type de simulation valeur de rachat correspond à la "Durée", sinon false.</returns>
		public bool EstDuree(int typeEvementSimulationValeurRachatCode)
		{
			// The code is first turned into an object through Get and then compared, so an unknown
			// code simply gives false.
			return EstDuree(Get(typeEvementSimulationValeurRachatCode));
		}
		#endregion

		#region public bool EstEcheance(ITypeEvementSimulationValeurRachat typeEvementSimulationValeurRachat)
		/// <summary>
		/// Déterminer si le type de simulation valeur de rachat fournit correspond à la "Echeance".
		/// </summary>
		/// <param name="typeEvementSimulationValeurRachat">Le type de simulation valeur de rachat.</param>
		/// <returns>True si le type de simulation valeur de rachat correspond à la "Echeance", sinon false.</returns>
		public bool EstEcheance(ITypeEvementSimulationValeurRachat typeEvementSimulationValeurRachat)
		{
			return IsEqualsAndNotNull(Echeance, typeEvementSimulationValeurRachat);
		}
		#endregion

		#region public bool EstEcheance(int typeEvementSimulationValeurRachatCode)
		/// <summary>
		/// Déterminer si le type de simulation valeur de rachat fournit correspond à la "Echeance".
		/// </summary>
		/// <param name="typeEvementSimulationValeurRachatCode">Le code du type de simulation valeur de rachat.</param>
		/// <returns>True si le type de simulation valeur de rachat correspond à la "Echeance", sinon false.</returns>
		public bool EstEcheance(int typeEvementSimulationValeurRachatCode)
		{
			return EstEcheance(Get(typeEvementSimulationValeurRachatCode));
		}
		#endregion

		#region public bool EstMensualite(ITypeEvementSimulationValeurRachat typeEvementSimulationValeurRachat)
		/// <summary>
		/// Déterminer si le type de simulation valeur de rachat fournit correspond à la "Mensualite".
		/// </summary>
		/// <param name="typeEvementSimulationValeurRachat">Le type de simulation valeur de rachat.</param>
		/// <returns>True si le type de simulation valeur de rachat correspond à la "Mensualite", sinon false.</returns>
		public bool EstMensualite(ITypeEvementSimulationValeurRachat typeEvementSimulationValeurRachat)
		{
			return IsEqualsAndNotNull(Mensualite, typeEvementSimulationValeurRachat);
		}
		#endregion

		#region public bool EstMensualite(int typeEvementSimulationValeurRachatCode)
		/// <summary>
		/// Déterminer si le type de simulation valeur de rachat fournit correspond à la "Mensualite".
		/// </summary>
		/// <param name="typeEvementSimulationValeurRachatCode">Le code du type de simulation valeur de rachat.</param>
		/// <returns>True si le type de simulation valeur de rachat correspond à la "Mensualite", sinon false.</returns>
		public bool EstMensualite(int typeEvementSimulationValeurRachatCode)
		{
			return EstMensualite(Get(typeEvementSimulationValeurRachatCode));
		}
		#endregion
		#endregion
	}
	#endregion
}
