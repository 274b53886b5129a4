using Pribenia.Telefi.Client.Infrastructure.RefObjects;

using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionPolitique
{
	/// <summary>
	/// Reference item for a campaign description; Libelle returns the base Text.
	/// </summary>
	public class DescriptifCampagneLocal :
		RefObjectBase<string, string, IDescriptifCampagne>,
		IDescriptifCampagne
	{
		public DescriptifCampagneLocal(
					string code,
					string value,
					string stringCode,
					long order,
					bool active) :
						base(code, value, stringCode, order, active)
		{
		}

		/// <summary>
		/// Holds the description label, the text that the loader takes from the service.
		/// </summary>
		public string Libelle
		{
			get { return base.Text; }
		}
	}
}
