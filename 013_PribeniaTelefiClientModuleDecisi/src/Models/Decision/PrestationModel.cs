/*
 * Bindable model holding a single string, LibellePrestation, stored through one static property
 * definition via GetValue and SetValue; nothing is validated or computed.
 */
using Caliburn.ModelFramework;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Module.Decision.UI.Models.Decision
{
    public class PrestationModel : ModelAbstractBase
    {
        private static readonly IPropertyDefinition<string> LibellePrestationProperty = Property<PrestationModel, string>(x => x.LibellePrestation);

        public string LibellePrestation
        {
            get { return GetValue(LibellePrestationProperty); }
            set { SetValue(LibellePrestationProperty, value); }
        }
    }
}
