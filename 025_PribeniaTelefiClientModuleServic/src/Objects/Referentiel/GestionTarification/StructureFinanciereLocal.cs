/*
 * A financial-structure reference object with a string code and a string value, whose Libelle
 * exposes the stored text.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTarification
{
    public class StructureFinanciereLocal :
        RefObjectBase<string, string, IStructureFinanciere>,
        IStructureFinanciere
    {
        /// <summary>
        /// All arguments pass straight to RefObjectBase. StructureFinanciereDataLoader passes the
        /// code as both value and string code.
        /// </summary>
        public StructureFinanciereLocal(
            string code,
            string value,
            string stringCode,
            long order,
            bool active)
            : base(
                code,
                value,
                stringCode,
                order,
                active)
        {
        }

        /// <summary>
        /// Returns the base Text unchanged; no other label is stored.
        /// </summary>
        public string Libelle
        {
            get
            {
                return Text;
            }
        }
    }
}
