using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Habilitation
{
	/// <summary>
    /// Représente les critères de recherche utilisés pour l'identification d'un utilisateur.
    /// </summary>
	[DataContract(Namespace = "", IsReference = true)]
	public class UtilisateurRechercheCritere :
			RechercheCritereBase<Utilisateur>
	{
		/// <summary>
		/// Obtient ou définit un booléen indiquant si l'utilisateur est actif.
		/// </summary>
		[DataMember]
		public bool? IsActifGestionIndividualisee { get; set; }

		/// <summary>
		/// Obtient un string representant le critère de tri par défaut.
		/// </summary>
		public override string OrderPropertyDefault => "Login";

		/// <summary>
		/// Donne un résumé de la nomination de la propriété racine de l'entité.
		/// </summary>
		/// <returns>
		/// Un résumé de la nomination de la propriété racine de l'entité.
		/// </returns>
		public override string RootAlias => "u";

		/// <summary>
		/// Obtient ou définit la valeur de l'activité de l'utilisateur ou sa clôture récente.
		/// </summary>
		[DataMember]
		public bool? UtilisateurActifOuClotureRecente { get; set; }
	}
}
