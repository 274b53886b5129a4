/*
 * Represents one legal-form reference entry: Libelle returns the base Text, and the single
 * sub-type code is fixed at construction.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTiers
{
    public class FormeJuridiqueLocal
        : RefObjectBase<string, string, IFormeJuridique>, IFormeJuridique
    {
        public FormeJuridiqueLocal(string code, string value, string stringCode, long order, bool active, string codeSousTypeTiers)
            : base(code, value, stringCode, order, active)
        {
            this.CodeSousTypeTiers = codeSousTypeTiers;
        }
        public string Libelle
        {
            get
            {
                return this.Text;
            }
        }

        /// <summary>
        /// Getter-only, so only the constructor can set it, and a null code is stored as given.
        /// </summary>
        public string CodeSousTypeTiers
        {
            get;
        }
    }
}
