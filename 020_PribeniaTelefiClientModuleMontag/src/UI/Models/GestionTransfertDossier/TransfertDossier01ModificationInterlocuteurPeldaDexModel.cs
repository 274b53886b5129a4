/*
 * Holds the state of changing the interlocutor: whether a change is in progress, the nested search
 * model used to find an agent, and whether validation is allowed. The class only stores these
 * values; nothing in it derives PeutValider from the search results, so outside code must set it.
 */
using Caliburn.ModelFramework;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.GestionTransfertDossier
{
    public class TransfertDossier01ModificationInterlocuteurPeldaDexModel : ModelAbstractBase
    {
        public bool ModificationEnCours
        {
            get { return GetValue(ModificationEnCoursProperty); }
            set { SetValue(ModificationEnCoursProperty, value); }
        }

        /// <summary>
        /// Assigning a new search model swaps the whole search state at once: agents, entered name
        /// and selection.
        /// </summary>
        public TransfertDossier01RechercheInterlocuteurPeldaDexModel RechercheInterlocuteurPeldaDex
        {
            get { return GetValue(RechercheInterlocuteurPeldaDexProperty); }
            set { SetValue(RechercheInterlocuteurPeldaDexProperty, value); }
        }

        public bool PeutValider
        {
            get { return GetValue(PeutValiderProperty); }
            set { SetValue(PeutValiderProperty, value); }
        }

        private static readonly IPropertyDefinition<bool> ModificationEnCoursProperty = Property<TransfertDossier01ModificationInterlocuteurPeldaDexModel, bool>(x => x.ModificationEnCours);
        private static readonly IPropertyDefinition<TransfertDossier01RechercheInterlocuteurPeldaDexModel> RechercheInterlocuteurPeldaDexProperty = Property<TransfertDossier01ModificationInterlocuteurPeldaDexModel, TransfertDossier01RechercheInterlocuteurPeldaDexModel>(x => x.RechercheInterlocuteurPeldaDex);
        private static readonly IPropertyDefinition<bool> PeutValiderProperty = Property<TransfertDossier01ModificationInterlocuteurPeldaDexModel, bool>(x => x.PeutValider);
    }
}
