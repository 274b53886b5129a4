using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using System.Collections.Generic;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageReglesMetiers
{
	/// <summary>
	/// Gère la propriété obligatoire de la demande.
	/// </summary>
	[InversionOfControlComponent(ComponentLifeCycle.SingleInstance, ComponentServiceType.Interface, typeof(IProprieteObligatoireRegleMetier))]
	public class ProprietesObligatoiresDemande : ProprieteObligatoireRegleMetierBase
	{
		/// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="ProprietesObligatoiresDemande"/>
        /// </summary>
        /// <param name="referentielRepository">Référentiel</param>
        public ProprietesObligatoiresDemande(IReferentielRepository referentielRepository)
			: base(referentielRepository)
		{
		}
		
		/// <summary>
        /// Donne les propriétés de la demande qui doivent être obligatoires.
        /// </summary>
        /// <param name="demande">Demande objet à contrôler</param>
        /// <returns>Propriétés obligatoires</returns>
		public override IEnumerable<IProprieteObligatoire> GetProprietesObligatoires(IDemande demande)
		{
			// Yielded first, so the approach itself is always required, even when it matches
			// neither a budget nor a duration approach; in that case it is the only required
			// field.
			yield return NonNull(d => d.TypeApprocheFinancement);
			// Iterator method: the approach is read only once enumeration passes the first item,
			// so it reflects the request's value at that moment, not at call time.
			if (ReferentielRepository.TypesApprocheFinancement.EstUneApprocheBudget(demande.TypeApprocheFinancement))
			{
				yield return NonNullEtStrictementPositif(d => d.BudgetSouhaitee);
			}
			else
			{
				// Checked only when the approach is not a budget one, so at most one of budget and
				// duration is ever required.
				if (ReferentielRepository.TypesApprocheFinancement.EstUneApprocheDuree(demande.TypeApprocheFinancement))
				{
                    yield return NonNullEtStrictementPositif(d => d.DureeSouhaitee);
                }
            }
		}
	}
}
