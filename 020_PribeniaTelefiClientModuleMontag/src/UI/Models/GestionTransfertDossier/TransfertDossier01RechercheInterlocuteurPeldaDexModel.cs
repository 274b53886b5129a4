/*
 * Holds the state of a search for agents by name: the entered Nom, whether searching is allowed,
 * whether any agent was found, the result list and an AgentSelectionne property.
 * GetAgentSelectionne reads the selection from the EstSelectionne flags of the items in Agents,
 * not from AgentSelectionne, so the two can point to different agents if callers update only one.
 */
using Caliburn.ModelFramework;
using Caliburn.PresentationFramework;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using System.Linq;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.GestionTransfertDossier
{
    public class TransfertDossier01RechercheInterlocuteurPeldaDexModel : ModelAbstractBase
    {
        /// <summary>
        /// BindableCollection is Caliburn's observable collection, so a bound view follows
        /// additions and removals; setting a new collection replaces the whole list.
        /// </summary>
        public BindableCollection<TransfertDossier01InterlocuteurPeldaDexModel> Agents
        {
            get { return GetValue(AgentsProperty); }
            set { SetValue(AgentsProperty, value); }
        }

        public bool ATrouveAgent
        {
            get { return GetValue(ATrouveAgentProperty); }
            set { SetValue(ATrouveAgentProperty, value); }
        }

        public string Nom
        {
            get { return GetValue(NomProperty); }
            set { SetValue(NomProperty, value); }
        }

        public bool PeutRechercherAgent
        {
            get { return GetValue(PeutRechercherAgentProperty); }
            set { SetValue(PeutRechercherAgentProperty, value); }
        }
        
        public TransfertDossier01InterlocuteurPeldaDexModel AgentSelectionne
        {
            get { return GetValue(AgentSelectionneProperty); }
            set { SetValue(AgentSelectionneProperty, value); }
        }

        /// <summary>
        /// Returns the first agent flagged EstSelectionne, or null when Agents is null, empty or
        /// has no flagged item. For example, with A (false), B (true), C (true) it returns B, since
        /// FirstOrDefault stops at the first match.
        /// </summary>
        public TransfertDossier01InterlocuteurPeldaDexModel GetAgentSelectionne()
        {
            if (Agents == null)
            {
                return null;
            }

            return Agents.FirstOrDefault(a => a.EstSelectionne);
        }

        private static readonly IPropertyDefinition<BindableCollection<TransfertDossier01InterlocuteurPeldaDexModel>> AgentsProperty = Property<TransfertDossier01RechercheInterlocuteurPeldaDexModel, BindableCollection<TransfertDossier01InterlocuteurPeldaDexModel>>(x => x.Agents);
        private static readonly IPropertyDefinition<bool> ATrouveAgentProperty = Property<TransfertDossier01RechercheInterlocuteurPeldaDexModel, bool>(x => x.ATrouveAgent);
        private static readonly IPropertyDefinition<string> NomProperty = Property<TransfertDossier01RechercheInterlocuteurPeldaDexModel, string>(x => x.Nom);
        private static readonly IPropertyDefinition<bool> PeutRechercherAgentProperty = Property<TransfertDossier01RechercheInterlocuteurPeldaDexModel, bool>(x => x.PeutRechercherAgent);
        private static readonly IPropertyDefinition<TransfertDossier01InterlocuteurPeldaDexModel> AgentSelectionneProperty = Property<TransfertDossier01RechercheInterlocuteurPeldaDexModel, TransfertDossier01InterlocuteurPeldaDexModel>(x => x.AgentSelectionne);
    }
}
