/*
 * Reference entry for a decision type. It is built entirely on RefObjectBase, and it exposes the
 * base Text as Libelle and the base Value as Valeur for ITypeDecision callers.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.Decision;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.Decision
{
    public class TypeDecisionLocal : RefObjectBase<string, string, ITypeDecision>, ITypeDecision
    {
        /// <summary>
        /// All five constructor arguments go unchanged to the base, which holds the state.
        /// </summary>
        public TypeDecisionLocal(string code, string value, string stringCode, long order, bool active)
            : base(code, value, stringCode, order, active)
        {
        }

        public string Libelle => this.Text;

        public string Valeur => this.Value;
    }
}
