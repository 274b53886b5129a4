/*
 * Holds the bindable state for one accord tab: flags that gate actions or tab access, a visibility
 * flag, and two collections of child models (DestinataireAccordModel and PieceAttendueModel). No
 * property has a backing field of its own. Each getter and setter passes the value to the
 * inherited GetValue and SetValue through a static IPropertyDefinition that is built once for the
 * class. Every definition here also passes a second lambda that supplies the starting value, so
 * the flags start false and the collections start empty.
 */
using Caliburn.ModelFramework;
using Caliburn.PresentationFramework;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Module.Dematerialisation.UI.Models.GestionAccord
{
    public class AccordModel : ModelAbstractBase
    {
        /// <summary>
        /// The expression x =&gt; x.AfficherAjouterDestinataire3 ties this definition to its
        /// property, and () =&gt; false gives the value the property holds before any set.
        /// </summary>
        private static readonly IPropertyDefinition<bool> AfficherAjouterDestinataire3Property = Property <AccordModel, bool> (x => x.AfficherAjouterDestinataire3, () => false);

        /// <summary>
        /// The default is a lambda that builds a new collection rather than one shared object, so
        /// each model can start with its own empty collection.
        /// </summary>
        private static readonly IPropertyDefinition<BindableCollection<DestinataireAccordModel>> DestinatairesAccordProperty =
                                                    Property<AccordModel, BindableCollection<DestinataireAccordModel>>(x => x.DestinatairesAccord, () => new BindableCollection<DestinataireAccordModel>());

        /// <summary>
        /// Despite its name, this definition is the store behind EstVisible, which reads and writes
        /// through it.
        /// </summary>
        private static readonly IPropertyDefinition<bool> EstOngletVisibleProperty = Property <AccordModel, bool> (x => x.EstVisible, () => false);

        private static readonly IPropertyDefinition<bool> PeutAccederAGestionDocProperty = Property <AccordModel, bool> (x => x.PeutAccederAGestionDoc, () => false);
        
        /// <summary>
        /// The value reads false until a caller sets it.
        /// </summary>
        private static readonly IPropertyDefinition<bool> PeutEnvoyerAccordProperty = Property<AccordModel, bool>(x => x.PeutEnvoyerAccord, () => false);
        
        private static readonly IPropertyDefinition<BindableCollection<PieceAttendueModel>> PiecesAttenduesProperty =
                                                    Property<AccordModel, BindableCollection<PieceAttendueModel>>(x => x.PiecesAttendues, () => new BindableCollection<PieceAttendueModel>());

        public bool AfficherAjouterDestinataire3
        {
            get
            {
                return GetValue(AfficherAjouterDestinataire3Property);
            }
            set
            {
                SetValue(AfficherAjouterDestinataire3Property, value);
            }
        }

        /// <summary>
        /// Assigning here replaces the stored collection reference. Adding or removing items on the
        /// returned collection never goes through this setter.
        /// </summary>
        public BindableCollection<DestinataireAccordModel> DestinatairesAccord
        {
            get
            {
                return GetValue(DestinatairesAccordProperty);
            }
            set
            {
                SetValue(DestinatairesAccordProperty, value);
            }
        }

        /// <summary>
        /// Code d'activation pour l'onglet "Gestion accord".
        /// </summary>
        public bool EstVisible
        {
            get
            {
                return GetValue(EstOngletVisibleProperty);
            }
            set
            {
                SetValue(EstOngletVisibleProperty, value);
            }
        }

        /// <summary>
        /// Détermine si on peut accéder à l'onglet "Gestion Document"
        /// </summary>
        public bool PeutAccederAGestionDoc
        {
            get
            {
                return GetValue(PeutAccederAGestionDocProperty);
            }
            set
            {
                SetValue(PeutAccederAGestionDocProperty, value);
            }
        }
        
        /// <summary>
        /// Détermine si on peut envoyer un accord
        /// </summary>
        public bool PeutEnvoyerAccord
        {
            get
            {
                return GetValue(PeutEnvoyerAccordProperty);
            }
            set
            {
                SetValue(PeutEnvoyerAccordProperty, value);
            }
        }

        /// <summary>
        /// Holds PieceAttendueModel items and, like DestinatairesAccord, starts as a new empty
        /// collection from its factory lambda.
        /// </summary>
        public BindableCollection<PieceAttendueModel> PiecesAttendues
        {
            get
            {
                return GetValue(PiecesAttenduesProperty);
            }
            set
            {
                SetValue(PiecesAttenduesProperty, value);
            }
        }
    }
}
