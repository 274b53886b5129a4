/*
 * Campaign reference object that stores code, value, string code, order and active flag in its
 * base class and exposes the base Text as the campaign label.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionPolitique
{
	public class CampagneLocal :
		RefObjectBase<string, string, ICampagne>,
		ICampagne
	{
		public CampagneLocal(
					string code,
					string value,
					string stringCode,
					long order,
					bool active) :
						base(code, value, stringCode, order, active)
		{
		}

		public string Libelle
		{
			get { return base.Text; }
		}
	}
}
