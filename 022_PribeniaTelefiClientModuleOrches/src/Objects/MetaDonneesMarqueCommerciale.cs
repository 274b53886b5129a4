/*
 * Holds a request's commercial brand and the rule that chose it, with two flags reporting whether
 * each is set. The debugger shows both values.
 */
using System.Diagnostics;

using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects
{
    /// <summary>
    /// Marque commerciale de la demande et règle qui l'a désignée.
    /// </summary>
    [DebuggerDisplay("MetaDonneesMarqueCommerciale[MarqueCommerciale='{MarqueCommerciale}' / RegleUtilisee='{RegleUtilisee}']")]
    public class MetaDonneesMarqueCommerciale : IMetaDonneesMarqueCommerciale
    {
        public bool AMarqueCommerciale
        {
            // The two flags are independent null checks, so a brand can be present without a
            // recorded rule.
            get { return MarqueCommerciale != null; }
        }

        public bool ARegleUtilisee
        {
            get { return RegleUtilisee != null; }
        }

        public IMarqueCommerciale MarqueCommerciale { get; set; }

        public IMarqueCommercialeRegle RegleUtilisee { get; set; }
    }
}
