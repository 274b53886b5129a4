/*
 * Reference object for a forcing type, shaped like TypeEnqueteLocal, with Libelle returning the
 * base Text and Valeur returning the base Code. It also implements IMotif, so a forcing type can
 * be passed wherever an IMotif is expected.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.Decision;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.Decision
{
    public class TypeForcageLocal : RefObjectBase<string, string, ITypeForcage>, ITypeForcage, IMotif
    {
        public TypeForcageLocal(string code, string value, string stringCode, long order, bool active)
            : base(code, value, stringCode, order, active)
        {
        }

        public string Libelle
        {
            get { return Text; }
        }

        public string Valeur
        {
            get { return Code; }
        }
    }
}
