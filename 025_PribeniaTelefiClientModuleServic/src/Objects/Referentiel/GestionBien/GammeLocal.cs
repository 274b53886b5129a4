using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionBien
{
	/// <summary>
	/// Représente l'objet IGamme
	/// </summary>
	public class GammeLocal : RefObjectBase<string, string, IGamme>, IGamme
	{
		#region field

		/// <summary>
		/// Filled from the service row's CodePRIBENIA, while the code, value and string code all
		/// come from row.Code.
		/// </summary>
		private readonly string _codePRIBENIA;
		private readonly string _libelle;

		#endregion

		#region constructor

		/// <summary>
		/// Contructeur
		/// </summary>			
		public GammeLocal(string code, string codePRIBENIA, string value, string stringCode, long order, bool active, string libelle)
			: base(code, value, stringCode, order, active)
		{
			_codePRIBENIA = codePRIBENIA;
			_libelle = libelle;
		}

		#endregion

		#region IGamme members

		/// <summary>
		/// Code PRIBENIA Modèle
		/// </summary>
		public string CodePRIBENIA
		{
			get { return _codePRIBENIA; }
		}

		/// <summary>
		/// Libellé du modèle
		/// </summary>
		public string Libelle
		{
			get { return _libelle; }
		}
		#endregion
		
	}
}
