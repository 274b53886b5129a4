/*
 * Describes one agence by code and label, with a flag saying whether it is selected and a flag
 * saying whether it may be selected, all stored through Caliburn ModelFramework property
 * definitions.
 */
using Caliburn.ModelFramework;

namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.Models.PorteFeuille
{
    public class AgenceModel : Infrastructure.UI.MVVM.ModelAbstractBase
    {
        private static readonly IPropertyDefinition<string> CodeProperty = Property<AgenceModel, string>(x => x.Code);

        public string Code
        {
            get { return GetValue(CodeProperty); }
            set { SetValue(CodeProperty, value); }
        }

        private static readonly IPropertyDefinition<bool> EstSelectionneeProperty = Property<AgenceModel, bool>(x => x.EstSelectionnee);

        public bool EstSelectionnee
        {
            get { return GetValue(EstSelectionneeProperty); }
            set { SetValue(EstSelectionneeProperty, value); }
        }

        private static readonly IPropertyDefinition<string> LibelleProperty = Property<AgenceModel, string>(x => x.Libelle);

        public string Libelle
        {
            get { return GetValue(LibelleProperty); }
            set { SetValue(LibelleProperty, value); }
        }

        /// <summary>
        /// The second argument, () =&gt; true, supplies the default, so a new AgenceModel allows
        /// selection until told otherwise. Nothing here ties EstSelectionnee to this flag, so the
        /// two can be set independently.
        /// </summary>
        private static readonly IPropertyDefinition<bool> PeutEtreSelectionneeProperty = Property<AgenceModel, bool>(x => x.PeutEtreSelectionnee, () => true);

        public bool PeutEtreSelectionnee
        {
            get { return GetValue(PeutEtreSelectionneeProperty); }
            set { SetValue(PeutEtreSelectionneeProperty, value); }
        }
    }
}
