using Caliburn.ModelFramework;

using System;


using Caliburn.PresentationFramework;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPortefeuille;

namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.Models.PorteFeuille
{
    /// <summary>Modèle porte-feuille</summary>
    /// <inheritdoc cref="IPortefeuilleParAgence" />
    /// <inheritdoc cref="PorteFeuilleBase" />
    public class PorteFeuilleApporteurMultiSite : PorteFeuilleBase, IPortefeuilleParAgence
    {
        /// <summary>Affaires web</summary>
        private static readonly IPropertyDefinition<bool> AffairesWebProperty =
            Property<PorteFeuilleApporteurMultiSite, bool>(x => x.AffairesWeb);

        /// <summary>
        /// Code of the selected agency, kept as a string next to ListAgence rather than a reference
        /// to an AgenceModel, so it has to stay in step with that list by hand.
        /// </summary>
        private static readonly IPropertyDefinition<string> ConcessionCodeProperty = Property<PorteFeuilleApporteurMultiSite, string>(x => x.ConcessionCode);
        /// <summary>
        /// Code of the selected manager, matched against GestionnairesPossibles; nothing here
        /// checks that the code is in the list.
        /// </summary>
        private static readonly IPropertyDefinition<string> GestionnaireCodeProperty = Property<PorteFeuilleApporteurMultiSite, string>(x => x.GestionnaireCode);

        /// <summary>Gestionnaires</summary>
        private static readonly IPropertyDefinition<BindableCollection<UtilisateurModel>> GestionnairesPossiblesProperty =
           Property<PorteFeuilleApporteurMultiSite, BindableCollection<UtilisateurModel>>(x => x.GestionnairesPossibles, () => new BindableCollection<UtilisateurModel>());

        /// <summary>Liste des agences</summary>
        private static readonly IPropertyDefinition<BindableCollection<AgenceModel>> ListAgenceProperty =
            Property<PorteFeuilleApporteurMultiSite, BindableCollection<AgenceModel>>(x => x.ListAgence, () => new BindableCollection<AgenceModel>());

        /// <summary>Liste des types de phase</summary>
        private static readonly IPropertyDefinition<BindableCollection<ITypePhase>> ListTypePhasesProperty =
            Property<PorteFeuilleApporteurMultiSite, BindableCollection<ITypePhase>>(x => x.ListTypePhases, () => new BindableCollection<ITypePhase>());

        /// <summary>Flag d'affichage du service</summary>
        private static readonly IPropertyDefinition<bool> PeutAfficherListServiceProperty =
            Property<PorteFeuilleApporteurMultiSite, bool>(x => x.PeutAfficherListService);

        /// <summary>Flag de sélection de l'agence</summary>
        private static readonly IPropertyDefinition<bool> PeutSelectionnerAgenceProperty =
            Property<PorteFeuilleApporteurMultiSite, bool>(x => x.PeutSelectionnerAgence);

        /// <summary>Flag d'affichage du gestionnaire</summary>
        private static readonly IPropertyDefinition<bool> PeutSelectionnerGestionnaireProperty =
            Property<PorteFeuilleApporteurMultiSite, bool>(x => x.PeutSelectionnerGestionnaire);

        /// <summary>Code de la phase</summary>
        private static readonly IPropertyDefinition<int> PhaseCodeProperty = Property<PorteFeuilleApporteurMultiSite, int>(x => x.PhaseCode);

        /// <summary>Initialise une nouvelle instance de la classe <see cref="PorteFeuilleApporteurMultiSite" />.</summary>
        /// <param name="debut">The debut.</param>
        /// <param name="fin">The fin.</param>
        public PorteFeuilleApporteurMultiSite(DateTime? debut, DateTime? fin) : base(debut, fin) { }

        /// <summary>Affaires web</summary>
        /// <value>Si c'est une affaire WEB</value>
        /// <inheritdoc />
        public bool AffairesWeb
        {
            // Defaults to false, as the definition has no factory.
            get => GetValue(AffairesWebProperty);
            set => SetValue(AffairesWebProperty, value);
        }

        /// <summary>Code de la concession commande</summary>
        /// <value>The concession commande code.</value>
        public string ConcessionCode
        {
            get => GetValue(ConcessionCodeProperty);
            set => SetValue(ConcessionCodeProperty, value);
        }

        /// <summary>Code du gestionnaire</summary>
        /// <value>The gestionnaire commande code.</value>
        public string GestionnaireCode
        {
            get => GetValue(GestionnaireCodeProperty);
            set => SetValue(GestionnaireCodeProperty, value);
        }

        /// <summary>Gestionnaires</summary>
        /// <value>The gestionnaires.</value>
        public BindableCollection<UtilisateurModel> GestionnairesPossibles
        {
            // The definition supplies a new empty collection by default, so this is never null on
            // first read unless null is assigned explicitly.
            get => GetValue(GestionnairesPossiblesProperty);
            set => SetValue(GestionnairesPossiblesProperty, value);
        }

        /// <summary>Liste des agences</summary>
        /// <value>The agence commande.</value>
        public BindableCollection<AgenceModel> ListAgence
        {
            // Empty by default through the definition factory; keep that factory if bindings rely
            // on a non-null list.
            get => GetValue(ListAgenceProperty);
            set => SetValue(ListAgenceProperty, value);
        }

        /// <summary>Liste des types de phase</summary>
        /// <value>The type phases.</value>
        public BindableCollection<ITypePhase> ListTypePhases
        {
            // Empty by default; holds interface instances so that different phase kinds can share
            // the same list.
            get => GetValue(ListTypePhasesProperty);
            set => SetValue(ListTypePhasesProperty, value);
        }

        /// <summary>Flag d'affichage du service</summary>
        /// <value>The peut afficher service software.</value>
        public bool PeutAfficherListService
        {
            get => GetValue(PeutAfficherListServiceProperty);
            set => SetValue(PeutAfficherListServiceProperty, value);
        }

        /// <summary>Flag de sélection de l'agence</summary>
        /// <value>The peut selectionner agence.</value>
        public bool PeutSelectionnerAgence
        {
            // When false the agency filter is meant to stay fixed; ConcessionCode keeps whatever
            // value it was given.
            get => GetValue(PeutSelectionnerAgenceProperty);
            set => SetValue(PeutSelectionnerAgenceProperty, value);
        }

        /// <summary>Flag de sélection du gestionnaire</summary>
        /// <value>The peut selectionner gestionnaire.</value>
        public bool PeutSelectionnerGestionnaire
        {
            // Works the same way as PeutSelectionnerAgence, but for GestionnaireCode.
            get => GetValue(PeutSelectionnerGestionnaireProperty);
            set => SetValue(PeutSelectionnerGestionnaireProperty, value);
        }

        /// <summary>Code de la phase</summary>
        /// <value>The phase code.</value>
        public int PhaseCode
        {
            // Value type with no definition default, so it reads 0 until set; 0 cannot be told
            // apart from an explicit code 0.
            get => GetValue(PhaseCodeProperty);
            set => SetValue(PhaseCodeProperty, value);
        }

    }
}
