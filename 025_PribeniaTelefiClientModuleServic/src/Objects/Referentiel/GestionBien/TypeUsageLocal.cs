/*
 * Reference entry for a usage type. The constructor forwards all five arguments to RefObjectBase,
 * and Libelle exposes the base Text as the ITypeUsage label.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionBien
{
    public class TypeUsageLocal : RefObjectBase<string, string, ITypeUsage>, ITypeUsage
    {
        public TypeUsageLocal(string code, string value, string stringCode, long order, bool active)
            : base(code, value, stringCode, order, active)
        {
        }

        public string Libelle => this.Text;
    }
}
