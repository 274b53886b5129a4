namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTarification
{
	using Pribenia.Telefi.Client.Infrastructure.RefObjects;
	using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;

	/// <summary>
	/// Objet métier de la Provenance
	/// </summary>
	public class ProvenanceLocal : RefObjectBase<string, string, IProvenance>, IProvenance
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ProvenanceLocal" /> class.
		/// </summary>
		/// <param name="code">Code de la valeur de référence</param>
		/// <param name="value">Valeur de référence réelle</param>
		/// <param name="stringCode">Code de la valeur de référence sous forme de string</param>
		/// <param name="order">Ordre de présentation</param>
		/// <param name="active">SI vrai, valeur de référence active, sinon SI faux, valeur de référence inactive</param>
		public ProvenanceLocal(string code, string value, string stringCode, long order, bool active)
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
				// Libelle is the Text set by ProvenanceDataLoader, for example "Agence" for OTEA.
				return this.Text;
			}
		}
	}
}
