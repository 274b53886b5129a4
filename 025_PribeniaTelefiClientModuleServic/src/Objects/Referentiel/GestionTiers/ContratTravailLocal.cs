/*
 * Holds one IContratTravail reference entry with a default sector code, a default profession code
 * and the list of sous-type-tiers codes it applies to. The list is stored by reference as passed
 * in and exposed as is. EstContratTravailPourSousTypeTiers answers membership either from an
 * ISousTypeTiers, through its Code, or from a raw code.
 */
using System.Collections.Generic;

using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTiers
{
	public class ContratTravailLocal : RefObjectBase<string, string, IContratTravail>, IContratTravail
	{
		private string _CodeProfessionDefaut;
		private string _CodeSecteurDefaut;
		private IList<string> _ListCodeSousTypeTiers;

		public ContratTravailLocal(string code, string value, string stringCode, long order, bool active, IList<string> listCodeSousTypeTiers, string codeSecteurDefaut, string codeProfessionDefaut)
			: base(code, value, stringCode, order, active)
		{
			_ListCodeSousTypeTiers = listCodeSousTypeTiers;
			_CodeSecteurDefaut = codeSecteurDefaut;
			_CodeProfessionDefaut = codeProfessionDefaut;
		}

		public string CodeProfessionDefaut { get { return _CodeProfessionDefaut; } }
		public string CodeSecteurDefaut { get { return _CodeSecteurDefaut; } }
		public string Libelle { get { return Text; } }
		public IList<string> ListCodeSousTypeTiers { get { return _ListCodeSousTypeTiers; } }

		public bool EstContratTravailPourSousTypeTiers(ISousTypeTiers sousTypeTiers)
		{
			// A null subtype cannot match, so the method returns false before reading Code.
			if (sousTypeTiers == null)
				return false;

			return EstContratTravailPourSousTypeTiers(sousTypeTiers.Code);
		}

		public bool EstContratTravailPourSousTypeTiers(string sousTypeTiersCode)
		{
			// A null or empty list matches nothing. Otherwise, for a list holding "A" and "B",
			// code "B" gives true and code "C" gives false.
			if (ListCodeSousTypeTiers == null || ListCodeSousTypeTiers.Count == 0)
				return false;

			return ListCodeSousTypeTiers.Contains(sousTypeTiersCode);
		}
	}
}
