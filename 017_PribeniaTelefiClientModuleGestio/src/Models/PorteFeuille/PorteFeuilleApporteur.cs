namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.Models.PorteFeuille
{
    using System;

    using Caliburn.ModelFramework;
    using Caliburn.PresentationFramework;

    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPortefeuille;

    /// <summary>
    ///     Représente le  PorteFeuilleApporteurModel 
    /// </summary>
    public class PorteFeuilleApporteur : PorteFeuilleBase
    {
        #region Constructeurs

        /// <summary>
        /// Initializes a new instance of the <see cref="PorteFeuilleApporteur"/> class.
        /// </summary>        
        public PorteFeuilleApporteur(DateTime? debut, DateTime? fin)
            : base(debut, fin)
        {
        }

        #endregion

        #region Propriétés

        /// <summary>
        /// This portfolio keeps only the web flag, the phase list and the phase code. It has no
        /// agency, manager or client filters, unlike the other search models.
        /// </summary>
        private static readonly IPropertyDefinition<bool> AffairesWebProperty =
               Property<PorteFeuilleApporteur, bool>(x => x.AffairesWeb);

        /// <summary>
        /// The phase list defaults to an empty collection, never null, so the view can bind before
        /// phases are loaded.
        /// </summary>
        private static readonly IPropertyDefinition<BindableCollection<ITypePhase>> ListTypePhasesProperty =
            Property<PorteFeuilleApporteur, BindableCollection<ITypePhase>>(x => x.ListTypePhases, () => new BindableCollection<ITypePhase>());

        /// <summary>
        /// PhaseCode defaults to 0 because there is no factory.
        /// </summary>
        private static readonly IPropertyDefinition<int> PhaseCodeProperty = Property<PorteFeuilleApporteur, int>(x => x.PhaseCode);

        /// <summary>
        ///     Gets or sets  a value indicating whether AffairesWeb
        /// </summary>
        public bool AffairesWeb
        {
            get
            {
                return GetValue(AffairesWebProperty);
            }

            set
            {
                // The setter raises change notification through SetValue, as the other properties
                // do.
                SetValue(AffairesWebProperty, value);
            }
        }

        /// <summary>
        /// Récupère ou fixe la liste des typePhase
        /// </summary>                                               
        public BindableCollection<ITypePhase> ListTypePhases
        {
            get
            {
                return GetValue(ListTypePhasesProperty);
            }

            set
            {
                SetValue(ListTypePhasesProperty, value);
            }
        }

        /// <summary>
        /// Récupère ou fixe la phase sélectionnée pour la recherche
        /// </summary>
        public int PhaseCode
        {
            get
            {
                return GetValue(PhaseCodeProperty);
            }

            set
            {
                SetValue(PhaseCodeProperty, value);
            }
        }

        #endregion
    }
}
