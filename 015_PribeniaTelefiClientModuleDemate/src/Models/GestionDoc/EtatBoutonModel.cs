/*
 * Describes one button's state with two independent flags, active and visible. The list models
 * hold one instance of this class for each of their buttons.
 */
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Caliburn.ModelFramework;

namespace Pribenia.Telefi.Client.Module.Dematerialisation.UI.Models.GestionDoc
{
    public class EtatBoutonModel : ModelAbstractBase
    {
        private static readonly IPropertyDefinition<bool> EstActifProperty =
            Property<EtatBoutonModel, bool>(x => x.EstActif);

        private static readonly IPropertyDefinition<bool> EstVisibleProperty =
            Property<EtatBoutonModel, bool>(x => x.EstVisible);

        /// <summary>
        /// Setting EstActif does not change EstVisible, and setting EstVisible does not change
        /// EstActif, so a button can be visible and inactive at the same time.
        /// </summary>
        public bool EstActif
        {
            get => GetValue(EstActifProperty);
            set => SetValue(EstActifProperty, value);
        }

        public bool EstVisible
        {
            get => GetValue(EstVisibleProperty);
            set => SetValue(EstVisibleProperty, value);
        }
    }
}
