/*
 * Reference item for a country in which CodeInsee and Libelle read back the base Code and Text,
 * and only the ISO code is held separately.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel
{
	public class PaysLocal : RefObjectBase<string, string, IPays>, IPays
	{
		private readonly string _codeIso;

		public PaysLocal(string code, string value, string stringCode, long order, bool active, string codeIso)
			: base(code, value, stringCode, order, active)
		{
			_codeIso = codeIso;
		}

		public string CodeInsee => Code;

		public string CodeIso => _codeIso;

		public string Libelle => Text;

		/// <summary>
		/// Indique si le pays est la France.
		/// </summary>
		/// <returns></returns>
		public bool EstFrance()
		{
			// Ordinal comparison of Code with "99000"; PaysDataLoader sets that same code as the
			// string code, which is what PaysContainer.France looks up.
			return 0 == string.Compare("99000", Code);
		}
	}
}
