using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    /// <summary>
    /// Implémentation par défaut de l’interface <see cref="ITypeFiltrePolitiquePrix"/>
    /// </summary>
    public class TypeFiltrePolitiquePrixLocal : RefObjectBase<string, string, ITypeFiltrePolitiquePrix>, ITypeFiltrePolitiquePrix
    {
        #region Constructeur

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="TypeFiltrePolitiquePrixLocal"/>
        /// </summary>
        /// <param name="code">Reference object code</param>
        /// <param name="value">Object to store with the specified code</param>
        /// <param name="stringCode">Reference object code as a string type</param>
        /// <param name="order">Order to be used when sorting a list of reference object which:
        ///     greater is this value then greater is this reference object ; 
        ///     lower is this value then lower is this reference object</param>
        /// <param name="active">Active </param>
        public TypeFiltrePolitiquePrixLocal(string code, string value, string stringCode, long order, bool active) : base(code, value, stringCode, order, active)
        {
        }

        #endregion

        #region ITypeFiltrePolitiquePrix members

        /// <summary>
        /// Recupere le libelle
        /// </summary>
        public string Libelle
        {
            // The label is the localized Text from the base object, not the stored value. Both
            // start as the code, and Text is then replaced by the loader's localized label.
            get { return Text; }
        }

        #endregion
    }
}
