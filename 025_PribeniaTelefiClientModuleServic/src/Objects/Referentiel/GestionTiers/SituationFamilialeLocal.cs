/*
 * A single family-situation entry: the constructor forwards code, value, string code, order and
 * active flag to RefObjectBase, and Libelle exposes the inherited Text.
 */
namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTiers
{
    using Pribenia.Telefi.Client.Infrastructure.RefObjects;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;

    public class SituationFamilialeLocal : RefObjectBase<string, string, ISituationFamiliale>, ISituationFamiliale
    {
        public SituationFamilialeLocal(string code, string value, string stringCode, long order, bool active)
                             : base(code, value, stringCode, order, active)
        {
        }

        public string Libelle
        {
            get
            {
                // Read-only alias of the inherited Text, with no storage of its own.
                return Text;
            }
        }
    }
}
