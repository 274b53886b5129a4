/*
 * Holds the state of the bien search: the typed reference, the concession it is sought in, the
 * biens found, whether one was found, and flags on which searches are allowed. As in the agent
 * search model, each property is backed by a static definition and read through
 * ModelAbstractBase's GetValue and SetValue.
 */
using System.Diagnostics.CodeAnalysis;
using Caliburn.ModelFramework;
using Caliburn.PresentationFramework;
using Pribenia.Telefi.Bo.ReseauCommercial;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Module.Core.UI.Models.Accueil
{
	///<summary>
	/// Définir la recherche du bien.
	/// </summary>
	[SuppressMessage("ReSharper", "RedundantNameQualifier", Justification = "Les namespaces Caliburn.PresentationFramework et Caliburn.ModelFramework contiennent des méthodes d'extension sur les types Property de Caliburn")]
	public class MontageDossierEnModePourLeCompteDUnCanalAcquisitionRechercheBienModel : ModelAbstractBase
	{
		#region Properties

		/// <summary>
		/// ATrouverBien is not computed from Biens, so whoever fills the list must also set this
		/// flag for the bindings that read it.
		/// </summary>
		private static readonly IPropertyDefinition<bool> ATrouverBienProperty = Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionRechercheBienModel, bool>(x => x.ATrouverBien);

		///<summary>
		/// Indiquer si un bien a été trouvé.
		/// </summary>
		public bool ATrouverBien
		{
			get
			{
				return GetValue(ATrouverBienProperty);
			}
			set
			{
				SetValue(ATrouverBienProperty, value);
			}
		}

		/// <summary>
		/// No collection is created in this class, so Biens holds whatever was last assigned to it.
		/// </summary>
		private static readonly IPropertyDefinition<BindableCollection<MontageDossierEnModePourLeCompteDUnCanalAcquisitionBienModel>> BiensProperty = Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionRechercheBienModel, BindableCollection<MontageDossierEnModePourLeCompteDUnCanalAcquisitionBienModel>>(x => x.Biens);

		///<summary>
		/// Liste des biens trouvés.
		/// </summary>
		public BindableCollection<MontageDossierEnModePourLeCompteDUnCanalAcquisitionBienModel> Biens
		{
			get
			{
				return GetValue(BiensProperty);
			}
			set
			{
				SetValue(BiensProperty, value);
			}
		}

		/// <summary>
		/// The Concession is stored as given; this model does not check that the listed Biens
		/// belong to it.
		/// </summary>
		private static readonly IPropertyDefinition<Concession> ConcessionProperty = Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionRechercheBienModel, Concession>(x => x.Concession);

		///<summary>
		/// Pour la concession du bien.
		/// </summary>
		public Concession Concession
		{
			get
			{
				return GetValue(ConcessionProperty);
			}
			set
			{
				SetValue(ConcessionProperty, value);
			}
		}

		/// <summary>
		/// PeutRechercherBienParReference and PeutRechercherBien are separate flags, and neither is
		/// tied to whether Reference holds any text.
		/// </summary>
		private static readonly IPropertyDefinition<bool> PeutRechercherBienParReferenceProperty = Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionRechercheBienModel, bool>(x => x.PeutRechercherBienParReference);

		///<summary>
		/// Indiquer si l'on peut rechercher un bien par sa reference
		/// </summary>
		public bool PeutRechercherBienParReference
		{
			get
			{
				return GetValue(PeutRechercherBienParReferenceProperty);
			}
			set
			{
				SetValue(PeutRechercherBienParReferenceProperty, value);
			}
		}

		private static readonly IPropertyDefinition<bool> PeutRechercherBienProperty = Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionRechercheBienModel, bool>(x => x.PeutRechercherBien);

		///<summary>
		/// Indiquer si l'on peut rechercher un bien
		/// </summary>
		public bool PeutRechercherBien
		{
			get
			{
				return GetValue(PeutRechercherBienProperty);
			}
			set
			{
				SetValue(PeutRechercherBienProperty, value);
			}
		}

		/// <summary>
		/// Reference is kept exactly as assigned; no validation or trimming is done here.
		/// </summary>
		private static readonly IPropertyDefinition<string> ReferenceProperty = Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionRechercheBienModel, string>(x => x.Reference);

		///<summary>
		/// Référence du bien.
		/// </summary>
		public string Reference
		{
			get
			{
				return GetValue(ReferenceProperty);
			}
			set
			{
				SetValue(ReferenceProperty, value);
			}
		}
		#endregion
	}
}
