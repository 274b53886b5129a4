namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.Models.PorteFeuille
{
    using System;

    using Caliburn.ModelFramework;
    using Caliburn.PresentationFramework;

    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPortefeuille;

    /// <summary>
    /// Modèle de la vue <see cref="PorteFeuilleAgence"/>
    /// </summary>
    public class PorteFeuilleAgence : PorteFeuilleBase, IPortefeuilleParAgence
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PorteFeuilleAgence"/> class.
        /// </summary>
        /// <param name="debut">Date début du filtre</param>
        /// <param name="fin">Date de fin du filtre</param>
        public PorteFeuilleAgence(DateTime? debut, DateTime? fin)
            : base(debut, fin)
        {
        }

        #region Propriétés

        /// <summary>
        /// These static definitions are built once per class and key every GetValue and SetValue
        /// call below. The lambda names the property, so renaming a property without its lambda
        /// breaks the link. Each definition is tied to this class, so a same-named property in
        /// another portfolio model does not share storage with this one.
        /// </summary>
        private static readonly IPropertyDefinition<bool> AffairesWebProperty = Property<PorteFeuilleAgence, bool>(x => x.AffairesWeb);
        /// <summary>
        /// ConcessionCode and GestionnaireCode have no default and stay null until set. Code that
        /// builds the search must accept null as "no filter chosen" or check for it.
        /// </summary>
        private static readonly IPropertyDefinition<string> ConcessionCodeProperty = Property<PorteFeuilleAgence, string>(x => x.ConcessionCode);
        private static readonly IPropertyDefinition<string> GestionnaireCodeProperty = Property<PorteFeuilleAgence, string>(x => x.GestionnaireCode);
        /// <summary>
        /// The factory gives this collection its default value, so binding sees an empty
        /// GestionnairesPossibles instead of null before any users are loaded. A lambda is used
        /// rather than one shared instance so that models do not fill each other's lists.
        /// </summary>
        private static readonly IPropertyDefinition<BindableCollection<UtilisateurModel>> GestionnairesPossiblesProperty = Property<PorteFeuilleAgence, BindableCollection<UtilisateurModel>>(x => x.GestionnairesPossibles, () => new BindableCollection<UtilisateurModel>());
        /// <summary>
        /// As with the managers, the agency list starts empty rather than null, so a bound selector
        /// shows no entries until it is filled or replaced.
        /// </summary>
        private static readonly IPropertyDefinition<BindableCollection<AgenceModel>> ListAgenceProperty = Property<PorteFeuilleAgence, BindableCollection<AgenceModel>>(x => x.ListAgence, () => new BindableCollection<AgenceModel>());
        /// <summary>
        /// The phase list starts empty, so PhaseCode can be bound before any phases exist.
        /// </summary>
        private static readonly IPropertyDefinition<BindableCollection<ITypePhase>> ListTypePhasesProperty = Property<PorteFeuilleAgence, BindableCollection<ITypePhase>>(x => x.ListTypePhases, () => new BindableCollection<ITypePhase>());
        /// <summary>
        /// The three Peut* flags start false, so service list display and agency or manager
        /// selection are off until the owning screen turns them on.
        /// </summary>
        private static readonly IPropertyDefinition<bool> PeutAfficherListServiceProperty = Property<PorteFeuilleAgence, bool>(x => x.PeutAfficherListService);
        private static readonly IPropertyDefinition<bool> PeutSelectionnerAgenceProperty = Property<PorteFeuilleAgence, bool>(x => x.PeutSelectionnerAgence);
        private static readonly IPropertyDefinition<bool> PeutSelectionnerGestionnaireProperty = Property<PorteFeuilleAgence, bool>(x => x.PeutSelectionnerGestionnaire);
        /// <summary>
        /// This definition has no factory, so PhaseCode starts at 0 until a phase is chosen. Any
        /// meaning given to 0 in the search is set by the code that reads it, not here.
        /// </summary>
        private static readonly IPropertyDefinition<int> PhaseCodeProperty = Property<PorteFeuilleAgence, int>(x => x.PhaseCode);
        /// <summary>
        /// Both search switches start false, so a new filter does not restrict to DRIS acceptance
        /// or automatic transfer unless asked.
        /// </summary>
        private static readonly IPropertyDefinition<bool> RechercheAcceptationDRISProperty = Property<PorteFeuilleAgence, bool>(x => x.RechercheAcceptationDRIS);
        private static readonly IPropertyDefinition<bool> TransfertAutomatiquePrevuProperty = Property<PorteFeuilleAgence, bool>(x => x.TransfertAutomatiquePrevu);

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
                // Every write goes through SetValue, so bindings are told of the change. Setting a
                // field directly would leave the view stale.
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
        /// Récupère ou fixe le gestionnaire sélectionné pour la recherche
        /// </summary>
        public string GestionnaireCode
        {
            get
            {
                return GetValue(GestionnaireCodeProperty);
            }

            set
            {
                SetValue(GestionnaireCodeProperty, value);
            }
        }

        /// <summary>
        /// Récupère ou fixe la liste des gestionnaires sélectionnables
        /// </summary>
        public BindableCollection<UtilisateurModel> GestionnairesPossibles
        {
            get
            {
                return GetValue(GestionnairesPossiblesProperty);
            }

            set
            {
                // Replacing the whole collection notifies through this property. Changes inside
                // the list rely on the collection's own notifications instead.
                SetValue(GestionnairesPossiblesProperty, value);
            }
        }

        /// <summary>
        /// Récupère ou fixe la liste des agences sélectionnables
        /// </summary>
        public BindableCollection<AgenceModel> ListAgence
        {
            get
            {
                return GetValue(ListAgenceProperty);
            }

            set
            {
                SetValue(ListAgenceProperty, value);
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
        /// Récupère ou fixe la valeur indiquant que l'on peut afficher la liste des services
        /// </summary>
        public bool PeutAfficherListService
        {
            get
            {
                return GetValue(PeutAfficherListServiceProperty);
            }

            set
            {
                SetValue(PeutAfficherListServiceProperty, value);
            }
        }

        /// <summary>
        /// Récupère ou fixe la valeur indiquant que l'on peut sélectionner une agence
        /// </summary>
        public bool PeutSelectionnerAgence
        {
            get
            {
                return GetValue(PeutSelectionnerAgenceProperty);
            }

            set
            {
                SetValue(PeutSelectionnerAgenceProperty, value);
            }
        }

        /// <summary>
        /// Récupère ou fixe la valeur indiquant que l'on peut sélectionner un gestionnaire
        /// </summary>
        public bool PeutSelectionnerGestionnaire
        {
            get
            {
                return GetValue(PeutSelectionnerGestionnaireProperty);
            }

            set
            {
                SetValue(PeutSelectionnerGestionnaireProperty, value);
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
                // The value is stored as given, with no check against ListTypePhases. A code that
                // matches none of the listed phases is kept as is.
                SetValue(PhaseCodeProperty, value);
            }
        }

        /// <summary>
        /// Récupère ou fixe la valeur indiquant que l'on lance la recherche d'acceptation DRIS
        /// </summary>
        public bool RechercheAcceptationDRIS
        {
            get
            {
                return GetValue(RechercheAcceptationDRISProperty);
            }

            set
            {
                SetValue(RechercheAcceptationDRISProperty, value);
            }
        }

        /// <summary>
        /// Récupère ou fixe la valeur indiquant que l'on lance la recherche d'affaire soumise à transfert automatique
        /// </summary>
        public bool TransfertAutomatiquePrevu
        {
            get
            {
                return GetValue(TransfertAutomatiquePrevuProperty);
            }

            set
            {
                SetValue(TransfertAutomatiquePrevuProperty, value);
            }
        }

        #endregion
    }
}
