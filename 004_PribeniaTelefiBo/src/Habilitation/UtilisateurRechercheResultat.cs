using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Habilitation
{
	/// <summary>
    /// Représente les résultats de recherche d'un utilisateur.
    /// </summary>
	[DataContract(Namespace = "", IsReference = true)]
	public class UtilisateurRechercheResultat : RechercheResultatBase<Utilisateur>
	{
	}
}
