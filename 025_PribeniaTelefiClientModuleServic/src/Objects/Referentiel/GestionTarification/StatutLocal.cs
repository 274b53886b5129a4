using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTarification
{
    /// <summary>
    /// Objet référentiel des statuts.
    /// </summary>
    public class StatutLocal : RefObjectBase<string, string, IStatut>, IStatut
    {
        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="code">Code de l'objet référentiel.</param>
        /// <param name="value">Valeur</param>
        /// <param name="stringCode">Code de l'objet référentiel castable en chaine de caractère.</param>
        /// <param name="order">Ordre de l'objet référentiel dans sa catégorie.</param>
        /// <param name="active">Détermine si l'objet référentiel est actif.</param>
        public StatutLocal(string code, string value, string stringCode, long order, bool active) : 
            base(code, value, stringCode, order, active)
        {
        }
        /// <summary>
        /// Libellé du statut agence.
        /// </summary>
        public string LibelleAgence
        {
            // Read from the localized properties container keyed by this property, so the text
            // follows the container's current culture rather than a stored field.
            get { return this.LocalizedPropertiesContainer.GetLocalizedString(c => c.LibelleAgence); }
        }
        /// <summary>
        /// Libellé du statut concession.
        /// </summary>
        public string LibelleConcession
        {
            // Same as the agency label: read from the localized properties container for the
            // dealership label.
            get { return this.LocalizedPropertiesContainer.GetLocalizedString(c => c.LibelleConcession); }
        }
    }
}
