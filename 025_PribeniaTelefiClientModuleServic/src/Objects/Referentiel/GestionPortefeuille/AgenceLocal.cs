#region

using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPortefeuille;

#endregion

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionPortefeuille
{
    /// <summary>
    /// Classe qui peremt de gerer les agences locale
    /// </summary>
    public class AgenceLocal : RefObjectBase<string, string, IAgence>, IAgence
    {
        #region Attributs

        /// <summary>
        /// The list reference passed to the constructor is kept as is; callers reading
        /// ListCodeService get that same instance.
        /// </summary>
        private IList<string> _listCodeService;

        #endregion

        #region Constructeurs

        /// <summary>
        /// Constructeur d'agences par défaut.
        /// </summary>
        /// <param name="code">Code de l'agence.</param>
        /// <param name="value">Valeur de l'agence.</param>
        /// <param name="stringCode">Code de l'agence visible pour l'utilisateur,</param>
        /// <param name="order">Ordre.</param>
        /// <param name="active">Activation de l'agence.</param>
        /// <param name="listCodeService">Liste de code services associée à l'agence.</param>
        public AgenceLocal(string code, string value, string stringCode, long order, bool active, IList<string> listCodeService)
            : base(code, value, stringCode, order, active)
        {
            // A null list is stored as given, so ListCodeService can be null.
            _listCodeService = listCodeService;
        }

        #endregion

        #region Accesseurs

        /// <summary>
        /// Accesseur du Libelle de l'agence.
        /// </summary>
        public string Libelle
        {
            // The label is the base Text, which the loader fills from the server field
            // LibelleAgence.
            get { return Text; }
        }

        /// <summary>
        /// Accesseur de la liste des codes services de l'agence.
        /// </summary>
        public IList<string> ListCodeService
        {
            // Returns the stored list directly, so any change made through it is seen by every
            // holder of this agency.
            get { return _listCodeService; }
        }

        #endregion
    }
}
