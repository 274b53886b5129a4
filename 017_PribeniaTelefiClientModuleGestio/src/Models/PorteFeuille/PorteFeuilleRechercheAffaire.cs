namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.Models.PorteFeuille
{
    using System;

    using Caliburn.ModelFramework;
    using Caliburn.PresentationFramework;

    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPortefeuille;

    /// <summary>
    /// Modèle de la vue <see cref="PorteFeuilleRechercheAffaire"/>
    /// </summary>
    public class PorteFeuilleRechercheAffaire : PorteFeuilleBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PorteFeuilleRechercheAffaire"/> class.
        /// </summary>
        /// <param name="debut">Date début du filtre</param>
        /// <param name="fin">Date de fin du filtre</param>        
        public PorteFeuilleRechercheAffaire(DateTime? debut, DateTime? fin)
            : base(debut, fin)
        {
        }

        #region Propriétés

        /// <summary>
        /// This model's string filters all default to null. The search builder must treat null and
        /// empty text alike if both mean "not filtered".
        /// </summary>
        private static readonly IPropertyDefinition<bool> AffairesWebProperty = Property<PorteFeuilleRechercheAffaire, bool>(x => x.AffairesWeb);
        private static readonly IPropertyDefinition<string> ConcessionCodeProperty = Property<PorteFeuilleRechercheAffaire, string>(x => x.ConcessionCode);
        /// <summary>
        /// The phase list starts as an empty collection, so binding never sees null here.
        /// </summary>
        private static readonly IPropertyDefinition<BindableCollection<ITypePhase>> ListTypePhasesProperty = Property<PorteFeuilleRechercheAffaire, BindableCollection<ITypePhase>>(x => x.ListTypePhases, () => new BindableCollection<ITypePhase>());
        private static readonly IPropertyDefinition<string> NomClientProperty = Property<PorteFeuilleRechercheAffaire, string>(x => x.NomClient);
        private static readonly IPropertyDefinition<string> NumeroAffaireProperty = Property<PorteFeuilleRechercheAffaire, string>(x => x.NumeroAffaire);
        private static readonly IPropertyDefinition<string> NumeroProjetProperty = Property<PorteFeuilleRechercheAffaire, string>(x => x.NumeroProjet);
        private static readonly IPropertyDefinition<string> NumeroSirenProperty = Property<PorteFeuilleRechercheAffaire, string>(x => x.NumeroSiren);
        /// <summary>
        /// PhaseCode starts at 0 when no phase is selected.
        /// </summary>
        private static readonly IPropertyDefinition<int> PhaseCodeProperty = Property<PorteFeuilleRechercheAffaire, int>(x => x.PhaseCode);

        /// <summary>
        /// Récupère ou fixe la valeur indiquant que le mode AffairesWeb est activé pour l'agence sélectionnée
        /// </summary>
        public bool AffairesWeb
        {
            get
            {
                return GetValue(AffairesWebProperty);
            }

            set
            {
                SetValue(AffairesWebProperty, value);
            }
        }

        /// <summary>
        /// Récupère ou fixe la concession par défaut sélectionnée pour la recherche
        /// </summary>
        public string ConcessionCode
        {
            get
            {
                return GetValue(ConcessionCodeProperty);
            }

            set
            {
                SetValue(ConcessionCodeProperty, value);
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
        /// Récupère ou fixe le nom du client sélectionné pour la recherche
        /// </summary>
        public string NomClient
        {
            get
            {
                return GetValue(NomClientProperty);
            }

            set
            {
                // The client name is stored as typed, with no trimming or case folding.
                SetValue(NomClientProperty, value);
            }
        }

        /// <summary>
        /// Récupère ou fixe le numéro d'affaire sélectionné pour la recherche
        /// </summary>
        public string NumeroAffaire
        {
            get
            {
                return GetValue(NumeroAffaireProperty);
            }

            set
            {
                // Deal and project numbers are strings, so leading zeros and any separators are
                // kept exactly as entered.
                SetValue(NumeroAffaireProperty, value);
            }
        }

        /// <summary>
        /// Récupère ou fixe le numéro de projet sélectionné pour la recherche
        /// </summary>
        public string NumeroProjet
        {
            get
            {
                return GetValue(NumeroProjetProperty);
            }

            set
            {
                SetValue(NumeroProjetProperty, value);
            }
        }

        /// <summary>
        /// Récupère ou fixe le numéro du SIREN sélectionnée pour la recherche
        /// </summary>
        public string NumeroSiren
        {
            get
            {
                return GetValue(NumeroSirenProperty);
            }

            set
            {
                // The SIREN value is stored as given, with no length or digit check in this model.
                SetValue(NumeroSirenProperty, value);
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
