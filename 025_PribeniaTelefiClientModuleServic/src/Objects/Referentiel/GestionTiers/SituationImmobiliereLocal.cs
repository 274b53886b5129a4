/*
 * A single housing-situation entry: the constructor hands all five values to RefObjectBase, and
 * Libelle returns the inherited Text.
 */
namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTiers
{
    using Pribenia.Telefi.Client.Infrastructure.RefObjects;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;

    public class SituationImmobiliereLocal : RefObjectBase<string, string, ISituationImmobiliere>, ISituationImmobiliere
    {
        public SituationImmobiliereLocal(string code, string value, string stringCode, long order, bool active)
                             : base(code, value, stringCode, order, active)
        {
        }

        public string Libelle
        {
            get
            {
                // Read-only alias of Text, with no storage of its own.
                return Text;
            }
        }
    }
}
