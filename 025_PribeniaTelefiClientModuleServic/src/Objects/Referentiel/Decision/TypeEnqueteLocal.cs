/*
 * Reference object for an inquiry type. Libelle returns the base Text and Valeur returns the base
 * Code; TypeEnqueteDataLoader passes the service code as the code and the service label as the
 * value.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.Decision;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.Decision
{
    public class TypeEnqueteLocal : RefObjectBase<string, string, ITypeEnquete>, ITypeEnquete
    {
        public TypeEnqueteLocal(string code, string value, string stringCode, long order, bool active)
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
