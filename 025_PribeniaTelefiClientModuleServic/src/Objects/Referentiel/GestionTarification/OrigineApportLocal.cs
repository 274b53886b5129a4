namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTarification
{
	using Pribenia.Telefi.Client.Infrastructure.Globalization;
	using Pribenia.Telefi.Client.Infrastructure.RefObjects;
	using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;

	/// <summary>
	/// Objet métier de l'Origine d’apport
	/// </summary>
	public class OrigineApportLocal : RefObjectBase<string, string, IOrigineApport>, IOrigineApport
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="OrigineApportLocal" /> class.
		/// </summary>
		/// <param name="code">Code de la valeur de référence</param>
		/// <param name="value">Valeur de référence réelle</param>
		/// <param name="stringCode">Code de la valeur de référence sous forme de string</param>
		/// <param name="order">Ordre de présentation</param>
		/// <param name="active">SI vrai, valeur de référence active, sinon SI faux, valeur de référence inactive</param>
		public OrigineApportLocal(string code, string value, string stringCode, long order, bool active)
			: base(code, value, stringCode, order, active)
		{
		}

		/// <summary>
		/// Gets the valeur « Libelle ».
		/// </summary>
		public string Libelle
		{
			get
			{
				// Libelle is the localized Text, which the loader's base constructor feeds from
				// OrigineApport.Libelle.
				return this.Text;
			}
		}
	}
}
