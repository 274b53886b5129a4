/*
 * Reference item for a language that keeps no state beyond the base constructor arguments; Libelle
 * just returns the base Text.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel
{
	public class LangueLocal : RefObjectBase<string, string, ILangue>, ILangue
	{
		public LangueLocal(string code, string value, string stringCode, long order, bool active)
			: base(code, value, stringCode, order, active)
		{
		}

		public string Libelle => Text;
	}
}
