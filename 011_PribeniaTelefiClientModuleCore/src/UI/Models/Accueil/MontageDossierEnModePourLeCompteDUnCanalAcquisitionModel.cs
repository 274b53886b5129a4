namespace Pribenia.Telefi.Client.Module.Core.UI.Models.Accueil
{
    using Caliburn.ModelFramework;
    using Caliburn.PresentationFramework;
    using Pribenia.Telefi.Client.Infrastructure.Collections;
    using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;

    /// <summary>
    /// Définit le modèle de la saisie du montage des dossiers en mode pour le compte d'un canal d'acquisition.
    /// </summary>
    public class MontageDossierEnModePourLeCompteDUnCanalAcquisitionModel : ModelAbstractBase
    {
        /// <summary>
        /// Le propriété <see cref="Agent"/>.
        /// </summary>
        private static readonly IPropertyDefinition<MontageDossierEnModePourLeCompteDUnCanalAcquisitionAgentModel> AgentProperty = Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionModel, MontageDossierEnModePourLeCompteDUnCanalAcquisitionAgentModel>(x => x.Agent);

        /// <summary>
        /// Le propriété <see cref="Bien"/>.
        /// </summary>
        private static readonly IPropertyDefinition<MontageDossierEnModePourLeCompteDUnCanalAcquisitionBienModel> BienProperty = Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionModel, MontageDossierEnModePourLeCompteDUnCanalAcquisitionBienModel>(x => x.Bien);

        /// <summary>
        /// Le propriété <see cref="CampagneCode"/>.
        /// </summary>
        private static readonly IPropertyDefinition<string> CampagneCodeProperty = Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionModel, string>(x => x.CampagneCode);

        /// <summary>
        /// Le propriété <see cref="Campagne"/>.
        /// </summary>
        private static readonly IPropertyDefinition<ICampagne> CampagneProperty = Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionModel, ICampagne>(x => x.Campagne);

        /// <summary>
        /// Le propriété <see cref="Campagnes"/>.
        /// </summary>
        private static readonly IPropertyDefinition<BindableCollection<Pair<string, string>>> CampagnesProperty = Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionModel, BindableCollection<Pair<string, string>>>(x => x.Campagnes);

        /// <summary>
        /// Le propriété <see cref="Canal"/>.
        /// </summary>
        private static readonly IPropertyDefinition<ICanal> CanalProperty = Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionModel, ICanal>(x => x.Canal);

        /// <summary>
        /// Le propriété <see cref="Conseiller"/>.
        /// </summary>
        private static readonly IPropertyDefinition<MontageDossierEnModePourLeCompteDUnCanalAcquisitionConseillerModel> ConseillerProperty = Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionModel, MontageDossierEnModePourLeCompteDUnCanalAcquisitionConseillerModel>(x => x.Conseiller);

        /// <summary>
        /// Le propriété <see cref="Contractant"/>.
        /// </summary>
        private static readonly IPropertyDefinition<MontageDossierEnModePourLeCompteDUnCanalAcquisitionContractantModel> ContractantProperty = Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionModel, MontageDossierEnModePourLeCompteDUnCanalAcquisitionContractantModel>(x => x.Contractant);

        /// <summary>
        /// Le propriété <see cref="DescriptifCampagneCode"/>.
        /// </summary>
        private static readonly IPropertyDefinition<string> DescriptifCampagneCodeProperty = Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionModel, string>(x => x.DescriptifCampagneCode);

        /// <summary>
        /// Le propriété <see cref="DescriptifCampagne"/>.
        /// </summary>
        private static readonly IPropertyDefinition<IDescriptifCampagne> DescriptifCampagneProperty = Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionModel, IDescriptifCampagne>(x => x.DescriptifCampagne);

        /// <summary>
        /// Le propriété <see cref="DescriptifsCampagne"/>.
        /// </summary>
        private static readonly IPropertyDefinition<BindableCollection<Pair<string, string>>> DescriptifsCampagneProperty = Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionModel, BindableCollection<Pair<string, string>>>(x => x.DescriptifsCampagne);

        /// <summary>
        /// Le propriété <see cref="EstAvecConseiller"/>.
        /// </summary>
        private static readonly IPropertyDefinition<bool> EstAvecConseillerProperty = Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionModel, bool>(x => x.EstAvecConseiller);

        /// <summary>
        /// Le propriété <see cref="EstAvecInterlocuteurASaisir"/>.
        /// </summary>
        private static readonly IPropertyDefinition<bool> EstAvecInterlocuteurASaisirProperty = Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionModel, bool>(x => x.EstAvecInterlocuteurASaisir);

        /// <summary>
        /// Le propriété <see cref="EstAvecInterlocuteurPeldaDex"/>.
        /// </summary>
        private static readonly IPropertyDefinition<bool> EstAvecInterlocuteurPeldaDexProperty = Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionModel, bool>(x => x.EstAvecInterlocuteurPeldaDex);

        /// <summary>
        /// Le propriété <see cref="EstAvecRechercheDeBien"/>.
        /// </summary>
        private static readonly IPropertyDefinition<bool> EstAvecRechercheDeBienProperty = Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionModel, bool>(x => x.EstAvecRechercheDeBien);

        /// <summary>
        /// Le propriété <see cref="EstModeActif"/>.
        /// </summary>
        private static readonly IPropertyDefinition<bool> EstModeActifProperty = Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionModel, bool>(x => x.EstModeActif);

        /// <summary>
        /// Le propriété <see cref="EstSansInterlocuteur"/>.
        /// </summary>
        private static readonly IPropertyDefinition<bool> EstSansInterlocuteurProperty = Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionModel, bool>(x => x.EstSansInterlocuteur);

        /// <summary>
        /// Le propriété <see cref="MarcheCode"/>.
        /// </summary>
        private static readonly IPropertyDefinition<string> MarcheCodeProperty = Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionModel, string>(x => x.MarcheCode);

        /// <summary>
        /// Le propriété <see cref="Marche"/>.
        /// </summary>
        private static readonly IPropertyDefinition<IMarche> MarcheProperty = Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionModel, IMarche>(x => x.Marche);

        /// <summary>
        /// Le propriété <see cref="OrigineCode"/>.
        /// </summary>
        private static readonly IPropertyDefinition<string> OrigineCodeProperty = Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionModel, string>(x => x.OrigineCode);

        /// <summary>
        /// Le propriété <see cref="Origine"/>.
        /// </summary>
        private static readonly IPropertyDefinition<IOrigine> OrigineProperty = Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionModel, IOrigine>(x => x.Origine);

        /// <summary>
        /// Le propriété <see cref="Origines"/>.
        /// </summary>
        private static readonly IPropertyDefinition<BindableCollection<Pair<string, string>>> OriginesProperty = Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionModel, BindableCollection<Pair<string, string>>>(x => x.Origines);

        /// <summary>
        /// Le propriété <see cref="PeutUtiliserModePourLeCompteDUnCanalAcquisitionInterne"/>.
        /// </summary>
        private static readonly IPropertyDefinition<bool> PeutUtiliserModePourLeCompteDUnCanalAcquisitionInterneProperty = Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionModel, bool>(x => x.PeutUtiliserModePourLeCompteDUnCanalAcquisitionInterne);

        /// <summary>
        /// Le propriété <see cref="PeutUtiliserModePourLeCompteDUnCanalAcquisitionWebDirect"/>.
        /// </summary>
        private static readonly IPropertyDefinition<bool> PeutUtiliserModePourLeCompteDUnCanalAcquisitionWebDirectProperty = Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionModel, bool>(x => x.PeutUtiliserModePourLeCompteDUnCanalAcquisitionWebDirect);

        /// <summary>
        /// Le propriété <see cref="PeutUtiliserModePourLeCompteDUnCanalAcquisitionWebIndirect"/>.
        /// </summary>
        private static readonly IPropertyDefinition<bool> PeutUtiliserModePourLeCompteDUnCanalAcquisitionWebIndirectProperty = Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionModel, bool>(x => x.PeutUtiliserModePourLeCompteDUnCanalAcquisitionWebIndirect);

        /// <summary>
        /// <see cref="PeutUtiliserModePourLeCompteDUnCanalAcquisitionDerogatoire"/> propriété .
        /// </summary>
        private static readonly IPropertyDefinition<bool> PeutUtiliserModePourLeCompteDUnCanalAcquisitionDerogatoireProperty = Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionModel, bool>(x => x.PeutUtiliserModePourLeCompteDUnCanalAcquisitionDerogatoire);

        /// <summary>
        /// Le propriété <see cref="PeutUtiliserMode"/>.
        /// </summary>
        private static readonly IPropertyDefinition<bool> PeutUtiliserModeProperty = Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionModel, bool>(x => x.PeutUtiliserMode);

        /// <summary>
        /// Le propriété <see cref="PeutValiderMode"/>.
        /// </summary>
        private static readonly IPropertyDefinition<bool> PeutValiderModeProperty = Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionModel, bool>(x => x.PeutValiderMode);

        /// <summary>
        /// <see cref="RechercheAgent"/> propriété .
        /// </summary>
        private static readonly IPropertyDefinition<MontageDossierEnModePourLeCompteDUnCanalAcquisitionRechercheAgentModel> RechercheAgentProperty = Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionModel, MontageDossierEnModePourLeCompteDUnCanalAcquisitionRechercheAgentModel>(x => x.RechercheAgent);

        /// <summary>
        /// Le propriété <see cref="RechercheBien"/>.
        /// </summary>
        private static readonly IPropertyDefinition<MontageDossierEnModePourLeCompteDUnCanalAcquisitionRechercheBienModel> RechercheBienProperty = Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionModel, MontageDossierEnModePourLeCompteDUnCanalAcquisitionRechercheBienModel>(x => x.RechercheBien);

        /// <summary>
        /// Obtient ou définit l'agent.
        /// </summary>
        public MontageDossierEnModePourLeCompteDUnCanalAcquisitionAgentModel Agent
        {
            // The value is kept by the base model under AgentProperty, not in a field on this
            // class. Each getter and setter must use the definition declared for its own property,
            // or it will read and write another entry.
            get => GetValue(AgentProperty);
            // Writes go through SetValue so that the base model handles the change for bindings.
            // Assigning a backing field directly would skip that handling.
            set => SetValue(AgentProperty, value);
        }

        /// <summary>
        /// Obtient ou définit le bien.
        /// </summary>
        public MontageDossierEnModePourLeCompteDUnCanalAcquisitionBienModel Bien
        {
            get => GetValue(BienProperty);
            set => SetValue(BienProperty, value);
        }

        /// <summary>
        /// Obtient ou définit la campagne.
        /// </summary>
        public ICampagne Campagne
        {
            // Campagne, CampagneCode and the Campagnes list are three separate stored values.
            // Nothing in this class keeps the selected object in step with the code, so whoever
            // sets one must set the other.
            get => GetValue(CampagneProperty);
            set => SetValue(CampagneProperty, value);
        }

        /// <summary>
        /// Obtient ou définit le code de la campagne.
        /// </summary>
        public string CampagneCode
        {
            // The code is held apart from Campagne. Setting it here does not load or replace the
            // ICampagne object.
            get => GetValue(CampagneCodeProperty);
            set => SetValue(CampagneCodeProperty, value);
        }

        /// <summary>
        /// Obtient ou définit les campagnes.
        /// </summary>
        public BindableCollection<Pair<string, string>> Campagnes
        {
            // The list holds string pairs to choose from. Replacing the whole collection is a
            // property change, while adding to or removing from it is reported by the collection
            // itself.
            get => GetValue(CampagnesProperty);
            set => SetValue(CampagnesProperty, value);
        }

        /// <summary>
        /// Obtient ou définit le canal.
        /// </summary>
        public ICanal Canal
        {
            // Canal has no code or list alongside it, unlike Campagne, Marche and Origine.
            get => GetValue(CanalProperty);
            set => SetValue(CanalProperty, value);
        }

        /// <summary>
        /// Obtient ou définit le conseiller.
        /// </summary>
        public MontageDossierEnModePourLeCompteDUnCanalAcquisitionConseillerModel Conseiller
        {
            get => GetValue(ConseillerProperty);
            set => SetValue(ConseillerProperty, value);
        }

        /// <summary>
        /// Obtient ou définit le contractant.
        /// </summary>
        public MontageDossierEnModePourLeCompteDUnCanalAcquisitionContractantModel Contractant
        {
            get => GetValue(ContractantProperty);
            set => SetValue(ContractantProperty, value);
        }

        /// <summary>
        /// Obtient ou définit le descriptif de la campagne.
        /// </summary>
        public IDescriptifCampagne DescriptifCampagne
        {
            // DescriptifCampagne and DescriptifCampagneCode are stored independently, the same as
            // the campaign pair. Nothing here ties the descriptif to the current Campagne.
            get => GetValue(DescriptifCampagneProperty);
            set => SetValue(DescriptifCampagneProperty, value);
        }

        /// <summary>
        /// Obtient ou définit le code du descriptif de la campagne.
        /// </summary>
        public string DescriptifCampagneCode
        {
            // Changing this code leaves DescriptifCampagne as it was.
            get => GetValue(DescriptifCampagneCodeProperty);
            set => SetValue(DescriptifCampagneCodeProperty, value);
        }

        /// <summary>
        /// Obtient ou définit les descriptifs de la campagne.
        /// </summary>
        public BindableCollection<Pair<string, string>> DescriptifsCampagne
        {
            // These are the choices for DescriptifCampagneCode. Nothing here filters the list by
            // the selected campaign.
            get => GetValue(DescriptifsCampagneProperty);
            set => SetValue(DescriptifsCampagneProperty, value);
        }

        /// <summary>
        /// Obtient ou définit si l'avec interlocuteur à saisir est actif.
        /// </summary>
        public bool EstAvecInterlocuteurASaisir
        {
            // The interlocutor flags EstAvecInterlocuteurASaisir, EstAvecInterlocuteurPeldaDex,
            // EstAvecConseiller and EstSansInterlocuteur are independent booleans. This class does
            // not make them mutually exclusive, so setting one never clears the others.
            get => GetValue(EstAvecInterlocuteurASaisirProperty);
            set => SetValue(EstAvecInterlocuteurASaisirProperty, value);
        }

        /// <summary>
        /// Obtient ou définit si l'avec interlocuteur de l'établissement est actif.
        /// </summary>
        public bool EstAvecInterlocuteurPeldaDex
        {
            get => GetValue(EstAvecInterlocuteurPeldaDexProperty);
            set => SetValue(EstAvecInterlocuteurPeldaDexProperty, value);
        }

        /// <summary>
        /// Obtient ou définit si l'avec recherche de bien à la demande est actif.
        /// </summary>
        public bool EstAvecRechercheDeBien
        {
            // This flag is stored apart from RechercheBien. Turning it off does not clear the
            // search model or Bien.
            get => GetValue(EstAvecRechercheDeBienProperty);
            set => SetValue(EstAvecRechercheDeBienProperty, value);
        }

        /// <summary>
        /// Obtient ou définit si le mode est actif.
        /// </summary>
        public bool EstModeActif
        {
            // EstModeActif is not computed from PeutUtiliserMode or PeutValiderMode. Each flag is
            // set on its own.
            get => GetValue(EstModeActifProperty);
            set => SetValue(EstModeActifProperty, value);
        }

        /// <summary>
        /// Obtient ou définit si l'avec conseiller est actif.
        /// </summary>
        public bool EstAvecConseiller
        {
            get => GetValue(EstAvecConseillerProperty);
            set => SetValue(EstAvecConseillerProperty, value);
        }

        /// <summary>
        /// Obtient ou définit si l'avec sans interlocuteur est actif.
        /// </summary>
        public bool EstSansInterlocuteur
        {
            get => GetValue(EstSansInterlocuteurProperty);
            set => SetValue(EstSansInterlocuteurProperty, value);
        }

        /// <summary>
        /// Obtient ou définit le marché.
        /// </summary>
        public IMarche Marche
        {
            // Marche and MarcheCode are independent stored values, with no list of markets held on
            // this model.
            get => GetValue(MarcheProperty);
            set => SetValue(MarcheProperty, value);
        }

        /// <summary>
        /// Obtient ou définit le code de marché.
        /// </summary>
        public string MarcheCode
        {
            get => GetValue(MarcheCodeProperty);
            set => SetValue(MarcheCodeProperty, value);
        }

        /// <summary>
        /// Obtient ou définit l'origine.
        /// </summary>
        public IOrigine Origine
        {
            // Origine, OrigineCode and Origines follow the same object, code and list pattern as
            // the campaign, with no synchronisation here.
            get => GetValue(OrigineProperty);
            set => SetValue(OrigineProperty, value);
        }

        /// <summary>
        /// Obtient ou définit le code origine.
        /// </summary>
        public string OrigineCode
        {
            get => GetValue(OrigineCodeProperty);
            set => SetValue(OrigineCodeProperty, value);
        }

        /// <summary>
        /// Obtient ou définit les origines.
        /// </summary>
        public BindableCollection<Pair<string, string>> Origines
        {
            get => GetValue(OriginesProperty);
            set => SetValue(OriginesProperty, value);
        }

        /// <summary>
        /// Obtient ou définit si le compte d'un canal d'acquisition interne peut utilis des modes.
        /// </summary>
        public bool PeutUtiliserModePourLeCompteDUnCanalAcquisitionInterne
        {
            // The four per-channel flags (Interne, WebDirect, WebIndirect and Derogatoire) are not
            // combined into PeutUtiliserMode by this class. Changing one does not update the
            // overall flag.
            get => GetValue(PeutUtiliserModePourLeCompteDUnCanalAcquisitionInterneProperty);
            set => SetValue(PeutUtiliserModePourLeCompteDUnCanalAcquisitionInterneProperty, value);
        }

        /// <summary>
        /// Obtient ou définit si le compte d'un canal d'acquisition web direct peut utilis des modes.
        /// </summary>
        public bool PeutUtiliserModePourLeCompteDUnCanalAcquisitionWebDirect
        {
            get => GetValue(PeutUtiliserModePourLeCompteDUnCanalAcquisitionWebDirectProperty);
            set => SetValue(PeutUtiliserModePourLeCompteDUnCanalAcquisitionWebDirectProperty, value);
        }

        /// <summary>
        /// Obtient ou définit si le compte d'un canal d'acquisition web indirect peut utilis des modes.
        /// </summary>
        public bool PeutUtiliserModePourLeCompteDUnCanalAcquisitionWebIndirect
        {
            get => GetValue(PeutUtiliserModePourLeCompteDUnCanalAcquisitionWebIndirectProperty);
            set => SetValue(PeutUtiliserModePourLeCompteDUnCanalAcquisitionWebIndirectProperty, value);
        }

        /// <summary>
        /// Obtient ou définit si le compte d'un canal d'acquisition dérogatoire peut utilis des modes.
        /// </summary>
        public bool PeutUtiliserModePourLeCompteDUnCanalAcquisitionDerogatoire
        {
            get => GetValue(PeutUtiliserModePourLeCompteDUnCanalAcquisitionDerogatoireProperty);
            set => SetValue(PeutUtiliserModePourLeCompteDUnCanalAcquisitionDerogatoireProperty, value);
        }

        /// <summary>
        /// Obtient ou définit si le dossier peut utilis des modes.
        /// </summary>
        public bool PeutUtiliserMode
        {
            // This is stored as given, not derived from the channel flags above.
            get => GetValue(PeutUtiliserModeProperty);
            set => SetValue(PeutUtiliserModeProperty, value);
        }

        /// <summary>
        /// Obtient ou définit si le dossier peut valider des modes.
        /// </summary>
        public bool PeutValiderMode
        {
            // PeutValiderMode is separate from PeutUtiliserMode, and nothing here stops it being
            // true while PeutUtiliserMode is false.
            get => GetValue(PeutValiderModeProperty);
            set => SetValue(PeutValiderModeProperty, value);
        }

        /// <summary>
        /// Obtient ou définit le recherche agent.
        /// </summary>
        public MontageDossierEnModePourLeCompteDUnCanalAcquisitionRechercheAgentModel RechercheAgent
        {
            // RechercheAgent is stored apart from Agent. Replacing the search model does not
            // change the selected agent.
            get => GetValue(RechercheAgentProperty);
            set => SetValue(RechercheAgentProperty, value);
        }

        /// <summary>
        /// Obtient ou définit la recherche de biens.
        /// </summary>
        public MontageDossierEnModePourLeCompteDUnCanalAcquisitionRechercheBienModel RechercheBien
        {
            // RechercheBien is likewise independent of Bien and of EstAvecRechercheDeBien.
            get => GetValue(RechercheBienProperty);
            set => SetValue(RechercheBienProperty, value);
        }
    }
}
