/*
 * Pairs a code and label, kept by the base class, with an age range built once at construction and
 * exposed read-only.
 */
namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects
{
	using System;
	using System.Diagnostics;

	using Pribenia.Telefi.Client.Infrastructure.Common;
	using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

	[DebuggerDisplay("TrancheAgeMetadata[Code='{Code}' / Libelle='{Libelle}' / Tranche='{Tranche}']")]
	public class TrancheAgeMetadata : CodeLibelleBase<ITrancheAgeMetadata>, ITrancheAgeMetadata
    {
		private readonly Range<int> _tranche;

		public TrancheAgeMetadata(string code, String libelle, Int32? ageMinimum, Int32? ageMaximum)
		    : base(code, libelle)
		{
			// Either age may be null and is handed unchanged to the Range constructor.
			_tranche = (new Range<int>(ageMinimum, ageMaximum));
		}

	    public Range<int> Tranche => _tranche;
    }
}
