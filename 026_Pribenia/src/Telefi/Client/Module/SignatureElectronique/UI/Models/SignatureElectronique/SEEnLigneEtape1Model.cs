namespace Pribenia.Telefi.Client.Module.SignatureElectronique.UI.Models.SignatureElectronique
{
    using Caliburn.ModelFramework;
    using Caliburn.PresentationFramework;

    using Pribenia.Telefi.Bo.SignatureElectronique;
    using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

    /// <summary>
    /// Le modèle contenant la logique de l'écran de choix du demandeur et de la piece d'identité utilisée
    /// </summary>
    public class SEEnLigneEtape1Model : ModelAbstractBase
    {
        /// <summary>
        /// Public definitions, unlike step 2, so other code can refer to these keys directly; each
        /// lambda must name the property it backs.
        /// </summary>
        public static readonly IPropertyDefinition<bool> AcoContractantProperty = Property<SEEnLigneEtape1Model, bool>(x => x.AcoContractant);
        public static readonly IPropertyDefinition<bool> CoContractantEligibleProperty = Property<SEEnLigneEtape1Model, bool>(x => x.CoContractantEligible);
        public static readonly IPropertyDefinition<bool> ContractantEligibleProperty = Property<SEEnLigneEtape1Model, bool>(x => x.ContractantEligible);
        /// <summary>
        /// Holds the access token for the signing environment as plain text in the model's store.
        /// </summary>
        public static readonly IPropertyDefinition<string> TokenProperty = Property<SEEnLigneEtape1Model, string>(x => x.Token);
        public static readonly IPropertyDefinition<bool> PeutOuvrirNouvelleUrlProperty = Property<SEEnLigneEtape1Model, bool>(x => x.PeutOuvrirNouvelleUrl);
        public static readonly IPropertyDefinition<BindableCollection<NavigateurModel>> NavigateursProperty = Property<SEEnLigneEtape1Model, BindableCollection<NavigateurModel>>(x => x.Navigateurs);
        /// <summary>
        /// An enum property starts at the enum's default value until a route is chosen.
        /// </summary>
        public static readonly IPropertyDefinition<TypeParcoursSignatureElectroniqueEnum> ParcoursSelectionneProperty = Property<SEEnLigneEtape1Model, TypeParcoursSignatureElectroniqueEnum>(x => x.ParcoursSelectionne);
        public static readonly IPropertyDefinition<bool> ParcoursFaceAfacePossibleProperty = Property<SEEnLigneEtape1Model, bool>(x => x.ParcoursFaceAfacePossible);
        public static readonly IPropertyDefinition<bool> ParcoursAdistancePossibleProperty = Property<SEEnLigneEtape1Model, bool>(x => x.ParcoursAdistancePossible);
        public static readonly IPropertyDefinition<bool> ParcoursFaceAfaceAdistancePossibleProperty = Property<SEEnLigneEtape1Model, bool>(x => x.ParcoursFaceAfaceAdistancePossible);
        public static readonly IPropertyDefinition<bool> EstScrivenerProperty = Property<SEEnLigneEtape1Model, bool>(x => x.EstScrivener);
        /// <summary>
        /// Nullable so that an unanswered question (null) stays distinct from a "no" answer
        /// (false).
        /// </summary>
        public static readonly IPropertyDefinition<bool?> ChiffreAffaireAvecEtablissementFinancierProperty = Property<SEEnLigneEtape1Model, bool?>(x => x.ChiffreAffaireAvecEtablissementFinancier);
        public static readonly IPropertyDefinition<bool?> LiensCapitalistiqueAvecEtablissementFinancierProperty = Property<SEEnLigneEtape1Model, bool?>(x => x.LiensCapitalistiqueAvecEtablissementFinancier);
        /// <summary>
        /// Only meaningful when ChiffreAffaireAvecEtablissementFinancier is true; nothing here
        /// clears it when that answer changes.
        /// </summary>
        public static readonly IPropertyDefinition<string> NomEtablissementAvecChiffreAffaireProperty = Property<SEEnLigneEtape1Model, string>(x => x.NomEtablissementAvecChiffreAffaire);
        /// <summary>
        /// Only meaningful when LiensCapitalistiqueAvecEtablissementFinancier is true; nothing here
        /// clears it when that answer changes.
        /// </summary>
        public static readonly IPropertyDefinition<string> NomEtablissementAvecLienCapitalistiqueProperty = Property<SEEnLigneEtape1Model, string>(x => x.NomEtablissementAvecLienCapitalistique);
        /// <summary>
        /// The three route flags are independent booleans; nothing in this model stops more than
        /// one being true at once.
        /// </summary>
        public static readonly IPropertyDefinition<bool> IsParcoursNormalProperty = Property<SEEnLigneEtape1Model, bool>(x => x.IsParcoursNormal);
        public static readonly IPropertyDefinition<bool> IsParcoursMailProperty = Property<SEEnLigneEtape1Model, bool>(x => x.IsParcoursMail);
        public static readonly IPropertyDefinition<bool> IsParcoursCopierCollerProperty = Property<SEEnLigneEtape1Model, bool>(x => x.IsParcoursCopierColler);
        public static readonly IPropertyDefinition<string> AdresseMailDestinataireProperty = Property<SEEnLigneEtape1Model, string>(x => x.AdresseMailDestinataire);
        /// <summary>
        /// Nullable so that "no choice made yet" (null) is kept apart from a "no" answer.
        /// </summary>
        public static readonly IPropertyDefinition<bool?> IsVADProperty = Property<SEEnLigneEtape1Model, bool?>(x => x.IsVAD);
        /// <summary>
        /// The question's visibility is stored separately from its answer, so hiding the question
        /// leaves any earlier IsVAD value in place.
        /// </summary>
        public static readonly IPropertyDefinition<bool> AfficherQuestionVADProperty = Property<SEEnLigneEtape1Model, bool>(x => x.AfficherQuestionVAD);

        /// <summary>
        /// Récupère ou définit si le demandeur est un ACO
        /// </summary>
        public bool AcoContractant
        {
            get { return this.GetValue(AcoContractantProperty); }
            set { this.SetValue(AcoContractantProperty, value); }
        }

        /// <summary>
        /// Indique si le co-contractant répond aux critères pour passer en signature électronique
        /// </summary>
        public bool CoContractantEligible
        {
            get { return this.GetValue(CoContractantEligibleProperty); }
            set { this.SetValue(CoContractantEligibleProperty, value); }
        }

        /// <summary>
        /// Indique si le contractant répond aux critères pour passer en signature électronique
        /// </summary>
        public bool ContractantEligible
        {
            get { return this.GetValue(ContractantEligibleProperty); }
            set { this.SetValue(ContractantEligibleProperty, value); }
        }

        /// <summary>
        /// Récupère ou définit le token d'accès à l'environnement de signature électronique
        /// </summary>
        public string Token
        {
            get { return this.GetValue(TokenProperty); }
            set { this.SetValue(TokenProperty, value); }
        }

        /// <summary>
        /// Indique si cette URL peut être ouverte dans un nouvel onglet
        /// </summary>
        public bool PeutOuvrirNouvelleUrl
        {
            get { return this.GetValue(PeutOuvrirNouvelleUrlProperty); }
            set { this.SetValue(PeutOuvrirNouvelleUrlProperty, value); }
        }

        /// <summary>
        /// Récupère ou définit la liste des navigateurs web accessibles pour ouvrir une nouvelle URL
        /// </summary>
        public BindableCollection<NavigateurModel> Navigateurs
        {
            get { return this.GetValue(NavigateursProperty); }
            set { this.SetValue(NavigateursProperty, value); }
        }        

        /// <summary>
        /// Parcours signature electronique selectionne
        /// </summary>
        public TypeParcoursSignatureElectroniqueEnum ParcoursSelectionne
        {
            get { return this.GetValue(ParcoursSelectionneProperty); }
            set { this.SetValue(ParcoursSelectionneProperty, value); }
        }

        /// <summary>
        /// Indique si le parcours signature avec sms est accessible sur la plateforme
        /// </summary>
        public bool ParcoursFaceAfacePossible
        {
            get { return this.GetValue(ParcoursFaceAfacePossibleProperty); }
            set { this.SetValue(ParcoursFaceAfacePossibleProperty, value); }
        }

        /// <summary>
        /// Indique si le parcours signature avec lecture du token est accessible sur la plateforme
        /// </summary>
        public bool ParcoursAdistancePossible
        {
            get { return this.GetValue(ParcoursAdistancePossibleProperty); }
            set { this.SetValue(ParcoursAdistancePossibleProperty, value); }
        }

        /// <summary>
        /// Indique si le parcours signature à distance est accessible sur la plateforme
        /// </summary>
        public bool ParcoursFaceAfaceAdistancePossible
        {
            get { return this.GetValue(ParcoursFaceAfaceAdistancePossibleProperty); }
            set { this.SetValue(ParcoursFaceAfaceAdistancePossibleProperty, value); }
        }

        /// <summary>
        /// Indique si le client connecté est un scrivener ou non
        /// </summary>
        public bool EstScrivener
        {
            get { return this.GetValue(EstScrivenerProperty); }
            set { this.SetValue(EstScrivenerProperty, value); }
        }

        /// <summary>
        /// Indique si le contractant a un chiffre d'affaire avec un établissement financier
        /// </summary>
        public bool? ChiffreAffaireAvecEtablissementFinancier
        {
            get { return this.GetValue(ChiffreAffaireAvecEtablissementFinancierProperty); }
            set { this.SetValue(ChiffreAffaireAvecEtablissementFinancierProperty, value); }
        }

        /// <summary>
        /// Indique si le contractant a des lien capilatistique avec un établissement financier
        /// </summary>
        public bool? LiensCapitalistiqueAvecEtablissementFinancier
        {
            get { return this.GetValue(LiensCapitalistiqueAvecEtablissementFinancierProperty); }
            set { this.SetValue(LiensCapitalistiqueAvecEtablissementFinancierProperty, value); }
        }

        /// <summary>
        /// Le nom de l'établissement avec lequel le contractant a un chiffre d'affaire
        /// </summary>
        public string NomEtablissementAvecChiffreAffaire
        {
            get { return this.GetValue(NomEtablissementAvecChiffreAffaireProperty); }
            set { this.SetValue(NomEtablissementAvecChiffreAffaireProperty, value); }
        }

        /// <summary>
        /// Le nom de l'établissement avec lequel le contractant a des liens capitalistique
        /// </summary>
        public string NomEtablissementAvecLienCapitalistique
        {
            get { return this.GetValue(NomEtablissementAvecLienCapitalistiqueProperty); }
            set { this.SetValue(NomEtablissementAvecLienCapitalistiqueProperty, value); }
        }

        /// <summary>
        /// Indique si le parcours en cours est le parcours normal
        /// </summary>
        public bool IsParcoursNormal
        {
            get { return this.GetValue(IsParcoursNormalProperty); }
            set { this.SetValue(IsParcoursNormalProperty, value); }
        }

        /// <summary>
        /// Indique si le parcours en cours est le parcours avec les mails
        /// </summary>
        public bool IsParcoursMail
        {
            get { return this.GetValue(IsParcoursMailProperty); }
            set { this.SetValue(IsParcoursMailProperty, value); }
        }

        /// <summary>
        /// Indique si le parcours en cours est le parcours Copier/Coller
        /// </summary>
        public bool IsParcoursCopierColler
        {
            get { return this.GetValue(IsParcoursCopierCollerProperty); }
            set { this.SetValue(IsParcoursCopierCollerProperty, value); }
        }

        /// <summary>
        /// Le mail renseigné par l'apporteur
        /// </summary>
        public string AdresseMailDestinataire
        {
            get { return this.GetValue(AdresseMailDestinataireProperty); }
            set { this.SetValue(AdresseMailDestinataireProperty, value); }
        }

        /// <summary>
        /// Reponse a la question est ce que l'apporteur est un VAD
        /// null = Aucun Choix Fait Par l'apporteur
        /// true = L'apporteur est VAD
        /// False = Lapporteur n'est pas VAD
        /// </summary>
        public bool? IsVAD
        {
            get { return this.GetValue(IsVADProperty); }
            set { this.SetValue(IsVADProperty, value); }
        }

        /// <summary>
        /// Indique si la question est ce que l'apporteur est un VAD doit être posée
        /// false = pas posée donc masquer la zone des radio button
        /// true = posée donc afficher la zone pour choisir oui ou non
        /// </summary>
        public bool AfficherQuestionVAD
        {
            get { return this.GetValue(AfficherQuestionVADProperty); }
            set { this.SetValue(AfficherQuestionVADProperty, value); }
        }
    }
}
