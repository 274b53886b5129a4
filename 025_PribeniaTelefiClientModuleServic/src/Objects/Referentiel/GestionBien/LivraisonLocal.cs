namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionBien
{
    using System;

    using Pribenia.Telefi.Client.Infrastructure.RefObjects;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;

    using ILivraison = Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien.ILivraison;

    /// <summary>Type Livraison Local pour des Objets referentiels</summary>
    public class LivraisonLocal : RefObjectBase<string, string, ILivraison>, ILivraison
    {
        #region Constructors

        /// <summary>Constructeur par defaut</summary>
        /// <exception cref="System.ArgumentNullException">Un des parametres est null</exception>
        /// <param name="value">Valeur de l'objet référentiel</param>
        /// <param name="text">Texte affiché de l'objet référentiel</param>
        /// <param name="stringCode">Code string de l'objet référentiel</param>
        /// <param name="order">Ordre de l'objet référentiel</param>
        /// <param name="active">Etat de l'objet référentiel actif</param>
        /// <param name="code">Code de l'objet référentiel</param>
        public LivraisonLocal(string code, string value, string stringCode, long order, bool active)
            : base(code, value, stringCode, order, active)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        ///     Libelle
        /// </summary>
        public string Libelle
        {
            // Libelle is the Text supplied when the entry was built.
            get { return this.Text; }
        }

        #endregion
    }
}
