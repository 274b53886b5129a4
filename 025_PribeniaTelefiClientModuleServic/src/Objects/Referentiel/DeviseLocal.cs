/*
 * Reference item for a currency, built on the shared reference-object base and adding a symbol
 * that the base constructor does not take.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Infrastructure.Globalization;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel
{
	public class DeviseLocal : RefObjectBase<string, string, IDevise>, IDevise
	{
		private readonly string _symbole;

		public DeviseLocal(string code, string value, string stringCode, long order, bool active, string symbole)
			: base(code, value, stringCode, order, active)
		{
			_symbole = symbole;
		}

		/// <summary>
		/// Libelle keeps no storage of its own and simply returns the base Text.
		/// </summary>
		public string Libelle => Text;

		public string Symbole => _symbole;
	}
}
