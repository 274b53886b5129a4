#region

using Pribenia.Telefi.Client.Infrastructure.RefObjects;

using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;

#endregion

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTarification
{
    /// <summary>
    /// Classe qui peremt de gerer le type d'approche financement par repartition local
    /// </summary>
    public class TypeApprocheFinancementLocal : RefObjectBase<string, string, ITypeApprocheFinancement>, ITypeApprocheFinancement
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur du type d'approche financement par repartition par defaut.
        /// </summary>
        /// <param name="code">Code du type d'approche financement par repartition.</param>
        /// <param name="value">Valeur du type d'approche financement par repartition.</param>
        /// <param name="stringCode">Code du type d'approche financement par repartition visible pour l'utilisateur,</param>
        /// <param name="order">Ordre.</param>
        /// <param name="active">Activation du type d'approche financement par repartition.</param>
        public TypeApprocheFinancementLocal(string code, string value, string stringCode, long order, bool active)
            : base(code, value, stringCode, order, active)
        {
        }

        #endregion

        #region Accesseurs

        /// <summary>
        /// Accesseur du Libelle du type d'approche financement par repartition.
        /// </summary>
        public string Libelle
        {
            // Exposes the base Text as the label, so the label is whatever text the data loader
            // localized onto this entry ("Budget" or "Durée").
            get { return Text; }
        }

        #endregion
    }
}
