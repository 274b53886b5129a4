using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.Decision;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Bo.Decision;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.Decision
{
    /// <summary>
    /// Reference item for a refusal type. Libelle and Valeur only expose the base Text and Code, so
    /// they change with whatever the base holds.
    /// </summary>
    public class TypeRefusLocal : RefObjectBase<string, string, ITypeRefus>, ITypeRefus
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="code">Identifiant interne</param>
        /// <param name="value">Valeur affichée automatiquement</param>
        /// <param name="order">Ordre au sein de la collection</param>
        /// <param name="active">Possibilité d'utiliser cet objet ?</param>
        public TypeRefusLocal(string code, string value, string stringCode, long order, bool active)
            : base(code, value, stringCode, order, active)
        {
        }
        /// <summary>
        /// Libelle
        /// </summary>
        /// <summary xml:lang="en">
        /// Valeur affichée automatiquement
        /// </summary>
        public string Libelle
        {
            get
            {
                // Libelle is the displayed text passed as the value argument at construction.
                return Text;
            }
        }

        /// <summary>
        /// Valeur
        /// </summary>
        /// <summary xml:lang="en">
        /// Identifiant interne
        /// </summary>
        public string Valeur
        {
            get
            {
                // Valeur is the internal code, not the label, despite its name.
                return Code;
            }
        }
    }
}
