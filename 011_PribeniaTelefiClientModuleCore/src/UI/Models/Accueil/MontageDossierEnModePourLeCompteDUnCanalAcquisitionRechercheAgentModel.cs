/*
 * Holds the state of the agent search: the typed name, the agents found, whether any was found,
 * and two flags on which searches are allowed. Each value is read and written through the base
 * class's GetValue and SetValue, keyed by a static property definition. Each definition is built
 * from a lambda over the property, so it is created once per type and shared by all instances.
 */
using System.Diagnostics.CodeAnalysis;
using Caliburn.ModelFramework;
using Caliburn.PresentationFramework;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Module.Core.UI.Models.Accueil
{
	///<summary>
	/// Définir la recherche de l'agent.
	/// </summary>
	[SuppressMessage("ReSharper", "RedundantNameQualifier", Justification = "Les namespaces Caliburn.PresentationFramework et Caliburn.ModelFramework contiennent des méthodes d'extension sur les types Property de Caliburn")]
	public class MontageDossierEnModePourLeCompteDUnCanalAcquisitionRechercheAgentModel : ModelAbstractBase
	{
		#region Properties

		/// <summary>
		/// The lambda names the property the definition belongs to, so renaming Agents keeps the
		/// link without a string to update.
		/// </summary>
		private static readonly IPropertyDefinition<BindableCollection<MontageDossierEnModePourLeCompteDUnCanalAcquisitionAgentModel>> AgentsProperty = Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionRechercheAgentModel, BindableCollection<MontageDossierEnModePourLeCompteDUnCanalAcquisitionAgentModel>>(x => x.Agents);

		///<summary>
		/// Liste des agents trouvés.
		/// </summary>
		public BindableCollection<MontageDossierEnModePourLeCompteDUnCanalAcquisitionAgentModel> Agents
		{
			get
			{
				return GetValue<BindableCollection<MontageDossierEnModePourLeCompteDUnCanalAcquisitionAgentModel>>(AgentsProperty);
			}
			set
			{
				SetValue(AgentsProperty, value);
			}
		}

		/// <summary>
		/// ATrouverAgent is stored on its own and nothing here derives it from Agents, so code that
		/// fills Agents must set it too.
		/// </summary>
		private static readonly IPropertyDefinition<bool> ATrouverAgentProperty = Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionRechercheAgentModel, bool>(x => x.ATrouverAgent);

		///<summary>
		/// Indiquer si un agent est trouvé.
		/// </summary>
		public bool ATrouverAgent
		{
			get
			{
				return GetValue(ATrouverAgentProperty);
			}
			set
			{
				SetValue(ATrouverAgentProperty, value);
			}
		}

		/// <summary>
		/// Nom is neither checked nor trimmed here; whatever string is assigned is kept as given.
		/// </summary>
		private static readonly IPropertyDefinition<string> NomProperty = Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionRechercheAgentModel, string>(x => x.Nom);

		///<summary>
		/// Nom de l'agent.
		/// </summary>
		public string Nom
		{
			get
			{
				return GetValue(NomProperty);
			}
			set
			{
				SetValue(NomProperty, value);
			}
		}

		/// <summary>
		/// PeutRechercherAgentParNom and PeutRechercherAgent are independent flags; this class does
		/// not make one imply the other.
		/// </summary>
		private static readonly IPropertyDefinition<bool> PeutRechercherAgentParNomProperty = Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionRechercheAgentModel, bool>(x => x.PeutRechercherAgentParNom);

		///<summary>
		/// Indiquer si l'agent peut rechercher un agent par son nom.
		/// </summary>
		public bool PeutRechercherAgentParNom
		{
			get
			{
				return GetValue(PeutRechercherAgentParNomProperty);
			}
			set
			{
				SetValue(PeutRechercherAgentParNomProperty, value);
			}
		}

		private static readonly IPropertyDefinition<bool> PeutRechercherAgentProperty = Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionRechercheAgentModel, bool>(x => x.PeutRechercherAgent);

		///<summary>
		/// Indiquer si l'agent peut rechercher un ou plusieurs agents.
		/// </summary>
		public bool PeutRechercherAgent
		{
			get
			{
				return GetValue(PeutRechercherAgentProperty);
			}
			set
			{
				SetValue(PeutRechercherAgentProperty, value);
			}
		}

		#endregion
	}
}
