using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTarification 
{
    /// <summary>
    /// Objet référentiel des sociétés de gestion.
    /// </summary>
    public class SocieteGestionLocal : RefObjectBase<string, string, ISocieteGestion>, ISocieteGestion
    {
        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="code">Code de l'objet référentiel.</param>
        /// <param name="value">Valeur</param>
        /// <param name="stringCode">Code de l'objet référentiel castable en chaine de caractère.</param>
        /// <param name="order">Ordre de l'objet référentiel dans sa catégorie.</param>
        /// <param name="active">Détermine si l'objet référentiel est actif.</param>
        public SocieteGestionLocal(string code, string value, string stringCode, long order, bool active) : 
            base(code, value, stringCode, order, active)
        {
        }
        /// <summary>
        /// Libellé.
        /// </summary>
        public string Libelle
        {
            // The label is the reference object's text, which the loader fills from the company
            // label.
            get { return this.Text; }
        }
    }
}
