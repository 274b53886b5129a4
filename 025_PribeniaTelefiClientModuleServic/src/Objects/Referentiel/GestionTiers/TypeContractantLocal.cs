/// <summary>Source file of TypeContractantLocal.cs (TELEFI project)</summary>
namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTiers
{
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
    using Pribenia.Telefi.Client.Infrastructure.RefObjects;

    /// <summary>
    /// Class definition.
    /// </summary>
    public class TypeContractantLocal : RefObjectBase<string, string, ITypeContractant>, ITypeContractant
    {
        /// <summary>
        /// CodeTypeTiers
        /// </summary>
        private readonly string _codeTypeTiers;

        /// <summary>
        /// Fields for Local Properties.
        /// </summary>
        private readonly string _codeTypeSousTiers;

        /// <summary>
        /// Initializes a new instance of the <see cref="TypeContractantLocal" /> class.
        /// </summary>
        public TypeContractantLocal(string code, string value, string stringCode, long order, bool active, string codeTypeTiers, string codeTypeSousTiers)
            : base(code, value, stringCode, order, active)
        {
            // Both type codes are stored as given; null is neither checked nor replaced.
            _codeTypeTiers = codeTypeTiers;
            _codeTypeSousTiers = codeTypeSousTiers;
        }

        /// <summary>
        /// CodeTypeSousTiers
        /// </summary>
        public string CodeTypeSousTiers
        {
            // The sub-type code is read-only after construction.
            get
            {
                return _codeTypeSousTiers;
            }
        }

        /// <summary>
        /// CodeTypeTiers
        /// </summary>
        public string CodeTypeTiers
        {
            // The type code is read-only after construction.
            get
            {
                return _codeTypeTiers;
            }
        }

        /// <summary>
        /// Libelle
        /// </summary>
        public string Libelle
        {
            // Libelle is the base Text, whatever value was passed to the constructor.
            get
            {
                return Text;
            }
        }
    }
}
