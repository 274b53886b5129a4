/*
 * Holds one string code and three flags as a model object with no logic of its own. Each property
 * reads and writes its value through the base class GetValue and SetValue, using a static
 * definition, so the values live in the base class store and not in fields here. No property
 * depends on another, so they can be set in any order.
 */
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Caliburn.ModelFramework;
namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.GestionTarification
{
    public class NiveauPrixModel : ModelAbstractBase
    {
        /// <summary>
        /// The definitions are static, so all instances share one definition per property while
        /// each instance keeps its own value; each accessor must pass its own definition.
        /// </summary>
        private static readonly IPropertyDefinition<string> CodeProperty = Property<NiveauPrixModel, string>(x => x.Code);

        private static readonly IPropertyDefinition<bool> EstActifProperty = Property<NiveauPrixModel, bool>(x => x.EstActif);

        private static readonly IPropertyDefinition<bool> EstSelectionnableProperty = Property<NiveauPrixModel, bool>(x => x.EstSelectionnable);

        private static readonly IPropertyDefinition<bool> EstSelectionneProperty = Property<NiveauPrixModel, bool>(x => x.EstSelectionne);

        public string Code
        {
            get { return GetValue(CodeProperty); }
            set { SetValue(CodeProperty, value); }
        }

        public bool EstActif
        {
            get { return GetValue(EstActifProperty); }
            set { SetValue(EstActifProperty, value); }
        }

        public bool EstSelectionnable
        {
            get { return GetValue(EstSelectionnableProperty); }
            set { SetValue(EstSelectionnableProperty, value); }
        }

        public bool EstSelectionne
        {
            get { return GetValue(EstSelectionneProperty); }
            set { SetValue(EstSelectionneProperty, value); }
        }
    }
}
