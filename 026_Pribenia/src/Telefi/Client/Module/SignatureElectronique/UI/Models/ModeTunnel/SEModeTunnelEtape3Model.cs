namespace Pribenia.Telefi.Client.Module.SignatureElectronique.UI.Models.ModeTunnel
{
    using System;
    using System.Linq.Expressions;
    using System.Xml.Serialization;
    using Pribenia.Telefi.Client.Module.SignatureElectronique.UI.ViewModels.ModeTunnel;
    using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
    using Caliburn.ModelFramework;
    using Caliburn.PresentationFramework;

    /// <summary>
    /// Holds the state of step 3 of the tunnel mode. It repeats the eligibility flags of step 2 in
    /// separate definitions, so values are not shared between the two models unless they are
    /// copied.
    /// </summary>
    public class SEModeTunnelEtape3Model : ModelAbstractBase
    {
        public static readonly IPropertyDefinition<bool> AcoContractantProperty =
            Property<SEModeTunnelEtape3Model, System.Boolean>(x => x.AcoContractant);

        public static readonly IPropertyDefinition<bool> CoContractantEligibleProperty =
            Property<SEModeTunnelEtape3Model, System.Boolean>(x => x.CoContractantEligible);

        public static readonly IPropertyDefinition<bool> CoEmprunteurPieceDeposeeProperty =
            Property<SEModeTunnelEtape3Model, System.Boolean>(x => x.CoEmprunteurPieceDeposee);

        public static readonly IPropertyDefinition<bool> ContractantEligibleProperty =
            Property<SEModeTunnelEtape3Model, System.Boolean>(x => x.ContractantEligible);

        public static readonly IPropertyDefinition<bool> EmprunteurPieceDeposeeProperty =
            Property<SEModeTunnelEtape3Model, System.Boolean>(x => x.EmprunteurPieceDeposee);

        /// <summary>
        /// Holds a collection object. Replacing it raises a change for this property, while adding
        /// or removing items is signalled by BindableCollection itself.
        /// </summary>
        public static readonly IPropertyDefinition<BindableCollection<NavigateurModel>> NavigateursProperty =
            Property<SEModeTunnelEtape3Model, BindableCollection<NavigateurModel>>(x => x.Navigateurs);

        public static readonly IPropertyDefinition<string> TokenProperty =
            Property<SEModeTunnelEtape3Model, string>(x => x.Token);

        /// <summary>
        /// Propri?t? d?finiss belle de peut propose signature electronique client au call center.
        /// </summary>
        public static readonly IPropertyDefinition<bool> PeutProposerSEAuCallCenterProperty =
            Property<SEModeTunnelEtape3Model, System.Boolean>(x => x.PeutProposerSEAuCallCenter);

        public static readonly IPropertyDefinition<bool> PeutProposerSEAuClientProperty =
            Property<SEModeTunnelEtape3Model, System.Boolean>(x => x.PeutProposerSEAuClient);

        /// <summary>
        /// Propriété définissant si l'on peut proposer la SE au client ou au CC.
        /// </summary>
        public static readonly IPropertyDefinition<bool> PeutProposerSEAuClientOuCallCenterProperty =
            Property<SEModeTunnelEtape3Model, System.Boolean>(x => x.PeutProposerSEAuClientOuCallCenter);

        /// <summary>
        /// Propriété qui détermine si l'ouverture d'une nouvelle URL est possible ou non (pour les composants UC7)
        /// </summary>
        public static readonly IPropertyDefinition<bool> PeutOuvrirNouvelleUrlProperty =
            Property<SEModeTunnelEtape3Model, System.Boolean>(x => x.PeutOuvrirNouvelleUrl);

        public SEModeTunnelEtape3Model()
        {
        }

        /// <summary>
        /// Aco contractant autorisée
        /// Valeur spécifiée dans le projet défini à l'initialisation de l'action dans le BO
        /// </summary>
        public bool AcoContractant
        {
            get
            {
                return GetValue(AcoContractantProperty);
            }
            set
            {
                SetValue(AcoContractantProperty, value);
            }
        }

        /// <summary>
        /// Co contractant autorisée "modifiable" par le conseiller en front pour rendre le co contractant collecté non éligible
        /// </summary>
        public bool CoContractantEligible
        {
            get
            {
                return GetValue(CoContractantEligibleProperty);
            }
            set
            {
                SetValue(CoContractantEligibleProperty, value);
            }
        }

        /// <summary>
        /// Un co-emprunteur est-il clairement identifié à la procédure ?
        /// </summary>
        public bool CoEmprunteurPieceDeposee
        {
            get
            {
                return GetValue(CoEmprunteurPieceDeposeeProperty);
            }
            set
            {
                SetValue(CoEmprunteurPieceDeposeeProperty, value);
            }
        }

        /// <summary>
        /// Contractant autorisée "modifiable" par le conseiller en front pour rendre le contractant collecté non éligible
        /// </summary>
        public bool ContractantEligible
        {
            get
            {
                return GetValue(ContractantEligibleProperty);
            }
            set
            {
                SetValue(ContractantEligibleProperty, value);
            }
        }

        /// <summary>
        /// Un emprunteur est-il clairement identifié à la procédure ?
        /// </summary>
        public bool EmprunteurPieceDeposee
        {
            get
            {
                return GetValue(EmprunteurPieceDeposeeProperty);
            }
            set
            {
                SetValue(EmprunteurPieceDeposeeProperty, value);
            }
        }

        /// <summary>
        /// Can be null until a collection is assigned. Bindings and callers must tolerate that.
        /// </summary>
        public BindableCollection<NavigateurModel> Navigateurs
        {
            get
            {
                return GetValue(NavigateursProperty);
            }
            set
            {
                SetValue(NavigateursProperty, value);
            }
        }

        /// <summary>
        /// Token qui d?fini la signature EECV. Peut ?tre null.
        /// </summary>
        public string Token
        {
            get
            {
                return GetValue(TokenProperty);
            }
            set
            {
                SetValue(TokenProperty, value);
            }
        }

        /// <summary>
        /// Permet de connaître les bouts droits de la procedure si on peut utiliser la signature electronique.
        /// </summary>
        public bool PeutProposerSEAuCallCenter
        {
            get
            {
                return GetValue(PeutProposerSEAuCallCenterProperty);
            }

            set
            {
                SetValue(PeutProposerSEAuCallCenterProperty, value);
            }
        }

        /// <summary>
        /// Stored separately from PeutProposerSEAuClientOuCallCenter. Nothing here derives the
        /// combined flag from the two individual ones.
        /// </summary>
        public bool PeutProposerSEAuClient
        {
            get
            {
                return GetValue(PeutProposerSEAuClientProperty);
            }

            set
            {
                SetValue(PeutProposerSEAuClientProperty, value);
            }
        }

        /// <summary>
        /// Set independently, so it can disagree with PeutProposerSEAuClient and
        /// PeutProposerSEAuCallCenter unless the caller keeps them aligned.
        /// </summary>
        public bool PeutProposerSEAuClientOuCallCenter
        {
            get
            {
                return GetValue(PeutProposerSEAuClientOuCallCenterProperty);
            }

            set
            {
                SetValue(PeutProposerSEAuClientOuCallCenterProperty, value);
            }
        }

        public bool PeutOuvrirNouvelleUrl
        {
            get
            {
                return GetValue(PeutOuvrirNouvelleUrlProperty);
            }

            set
            {
                SetValue(PeutOuvrirNouvelleUrlProperty, value);
            }
        }
    }
}
