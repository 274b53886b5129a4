/*
 * Holds the state of the archivage/rejet section: whether it is shown, whether it is active,
 * whether a reject reason is present, and the list of reasons as strings. The values live in the
 * inherited property store behind static definitions, and none of them is given a starting value
 * here.
 */
using Caliburn.ModelFramework;
using Caliburn.PresentationFramework;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Module.Dematerialisation.UI.Models.GestionDoc
{
    public class ArchivageRejetModel : ModelAbstractBase
    {
        /// <summary>
        /// AMotifRejet is stored on its own. Nothing in this class keeps it in step with whether
        /// MotifsRejet has items.
        /// </summary>
        private static readonly IPropertyDefinition<bool> AMotifRejetProperty = Property <ArchivageRejetModel, bool>(x => x.AMotifRejet);

        private static readonly IPropertyDefinition<bool> EstActifProperty = Property <ArchivageRejetModel, bool>(x => x.EstActif);

        private static readonly IPropertyDefinition<bool> EstVisibleProperty = Property <ArchivageRejetModel, bool>(x => x.EstVisible);

        /// <summary>
        /// Unlike the collections in AccordModel, this definition passes no lambda that builds an
        /// initial collection.
        /// </summary>
        private static readonly IPropertyDefinition<BindableCollection<string>> MotifsRejetProperty = Property <ArchivageRejetModel, BindableCollection<string>>(x => x.MotifsRejet);

        public bool AMotifRejet
        {
            get
            {
                return GetValue(AMotifRejetProperty);
            }
            set
            {
                SetValue(AMotifRejetProperty, value);
            }
        }

        /// <summary>
        /// Détermine si la section archivage/rejet est actif
        /// </summary>
        public bool EstActif
        {
            get
            {
                return GetValue(EstActifProperty);
            }
            set
            {
                SetValue(EstActifProperty, value);
            }
        }

        /// <summary>
        /// Détermine si la section archivage/rejet est visible dans l'onglet "Gestion Document"
        /// </summary>
        public bool EstVisible
        {
            get
            {
                return GetValue(EstVisibleProperty);
            }
            set
            {
                SetValue(EstVisibleProperty, value);
            }
        }

        public BindableCollection<string> MotifsRejet
        {
            get
            {
                return GetValue(MotifsRejetProperty);
            }
            set
            {
                SetValue(MotifsRejetProperty, value);
            }
        }
    }
}
