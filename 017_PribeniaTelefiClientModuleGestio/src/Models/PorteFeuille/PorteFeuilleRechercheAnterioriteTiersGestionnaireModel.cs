namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.Models.PorteFeuille
{
    using System;

    using Caliburn.ModelFramework;

    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPortefeuille;

    /// <summary>
    /// Modèle de la vue <see cref="PorteFeuilleRechercheAnterioriteTiersGestionnaireModel"/>
    /// </summary>
    public class PorteFeuilleRechercheAnterioriteTiersGestionnaireModel : PorteFeuilleBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PorteFeuilleRechercheAnterioriteTiersGestionnaireModel"/> class.
        /// </summary>
        /// <param name="debut">Date début du filtre</param>
        /// <param name="fin">Date de fin du filtre</param>        
        public PorteFeuilleRechercheAnterioriteTiersGestionnaireModel(DateTime? debut, DateTime? fin)
            : base(debut, fin)
        {
        }

        #region Propriétés

        /// <summary>
        /// This is the only filter beyond the inherited period. It defaults to null when no
        /// contractor name is entered.
        /// </summary>
        private static readonly IPropertyDefinition<string> ContractantNomProperty = Property<PorteFeuilleRechercheAnterioriteTiersGestionnaireModel, string>(x => x.ContractantNom);

        /// <summary>
        /// Récupère ou fixe le nom du contractant
        /// </summary>
        public string ContractantNom
        {
            get
            {
                return GetValue(ContractantNomProperty);
            }

            set
            {
                // The name is stored as entered, so partial or mixed-case input reaches the search
                // unchanged.
                SetValue(ContractantNomProperty, value);
            }
        }
        #endregion
    }
}
