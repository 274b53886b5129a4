#region

using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPortefeuille;

#endregion

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionPortefeuille
{
    /// <summary>
    /// Classe qui permet de gerer les services Metier local
    /// </summary>
    public class ServiceLocal : RefObjectBase<string, string, IService>, IService
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur de service métier par défaut.
        /// </summary>
        /// <param name="code">Code du service métier.</param>
        /// <param name="value">Valeur du service métier.</param>
        /// <param name="stringCode">Code du service métier visible pour l'utilisateur,</param>
        /// <param name="order">Ordre.</param>
        /// <param name="active">Activation du service métier.</param>
        public ServiceLocal(string code, string value, string stringCode, long order, bool active)
            : base(code, value, stringCode, order, active)
        {
        }

        #endregion

        #region Accesseurs

        /// <summary>
        /// Accesseur du Libelle du service.
        /// </summary>
        public string Libelle
        {
            // The label is the base Text set by the data loader.
            get { return Text; }
        }

        #endregion
    }
}
