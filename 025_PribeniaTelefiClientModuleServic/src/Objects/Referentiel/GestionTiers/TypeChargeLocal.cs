/// <summary>Source file of TypeChargeLocal.cs (TELEFI project)</summary>
namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTiers
{
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
    using Pribenia.Telefi.Client.Infrastructure.RefObjects;

    /// <summary>
    /// Class definition.
    /// </summary>
    public class TypeChargeLocal : RefObjectBase<string, string, ITypeCharge>, ITypeCharge
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TypeChargeLocal" /> class.
        /// </summary>
        public TypeChargeLocal(string code, string value, string stringCode, long order, bool active)
            : base(code, value, stringCode, order, active)
        { }

        /// <summary>
        /// Libelle du typeCharge
        /// </summary>
        public string Libelle
        {
            // Libelle is the base Text; for entries built by the data loader that holds the code,
            // since the code is given as value.
            get
            {
                return Text;
            }
        }
    }
}
