/*
 * Carries the state of the tunnel's second step: eligibility and deposited pieces for the
 * contractant and the co-contractant, two nullable answers about a financial institution with the
 * matching institution names, uploaded-file counts and texts for each party, and a token. Every
 * property is stored through a public static property definition passed to the base class's
 * GetValue and SetValue. Two pairs of count properties share one definition each, so each pair
 * shows a single stored value under two names.
 */
namespace Pribenia.Telefi.Client.Module.SignatureElectronique.UI.Models.ModeTunnel
{
    using System;
    using System.Linq.Expressions;
    using Pribenia.Telefi.Client.Module.SignatureElectronique.UI.Models.Commun;
    using Pribenia.Telefi.Client.Module.SignatureElectronique.UI.ViewModels.ModeTunnel;
    using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
    using Caliburn.ModelFramework;

    public class SEModeTunnelEtape2Model : ModelAbstractBase
    {
        /// <summary>
        /// These definitions are public, unlike those of EtatBoutonModel, so other code can refer
        /// to a property by its definition; System.Boolean and System.Int32 are the same types as
        /// bool and int.
        /// </summary>
        public static readonly IPropertyDefinition<bool> AcoContractantProperty =
            Property<SEModeTunnelEtape2Model, System.Boolean>(x => x.AcoContractant);

        /// <summary>
        /// Typed bool? so the stored value can be null as well as true or false; the institution
        /// name is a separate property, and nothing here clears or sets it when this answer
        /// changes.
        /// </summary>
        public static readonly IPropertyDefinition<bool?> ChiffreAffaireAvecEtablissementFinancierProperty =
            Property<SEModeTunnelEtape2Model, bool?>(x => x.ChiffreAffaireAvecEtablissementFinancier);

        public static readonly IPropertyDefinition<bool> CoContractantEligibleProperty =
            Property<SEModeTunnelEtape2Model, System.Boolean>(x => x.CoContractantEligible);

        public static readonly IPropertyDefinition<bool> CoEmprunteurPieceDeposeeProperty =
            Property<SEModeTunnelEtape2Model, System.Boolean>(x => x.CoEmprunteurPieceDeposee);

        public static readonly IPropertyDefinition<bool> ContractantEligibleProperty =
            Property<SEModeTunnelEtape2Model, System.Boolean>(x => x.ContractantEligible);

        public static readonly IPropertyDefinition<bool> EmprunteurPieceDeposeeProperty =
            Property<SEModeTunnelEtape2Model, System.Boolean>(x => x.EmprunteurPieceDeposee);

        public static readonly IPropertyDefinition<bool> EstScrivenerProperty =
            Property<SEModeTunnelEtape2Model, System.Boolean>(x => x.EstScrivener);

        /// <summary>
        /// Same three-state shape as the turnover answer, paired with
        /// NomEtablissementAvecLienCapitalistique.
        /// </summary>
        public static readonly IPropertyDefinition<bool?> LiensCapitalistiqueAvecEtablissementFinancierProperty =
            Property<SEModeTunnelEtape2Model, bool?>(x => x.LiensCapitalistiqueAvecEtablissementFinancier);

        /// <summary>
        /// Token qui d?fini la signature uniquement. Peut ?tre null.
        /// </summary>
        public static readonly IPropertyDefinition<string> TokenProperty =
            Property<SEModeTunnelEtape2Model, string>(x => x.Token);

        public static readonly IPropertyDefinition<string> NomEtablissementAvecChiffreAffaireProperty =
            Property<SEModeTunnelEtape2Model, string>(x => x.NomEtablissementAvecChiffreAffaire);

        public static readonly IPropertyDefinition<string> NomEtablissementAvecLienCapitalistiqueProperty =
            Property<SEModeTunnelEtape2Model, string>(x => x.NomEtablissementAvecLienCapitalistique);

        /// <summary>
        /// Its lambda names NombreFichierTelechargesContractant (singular Fichier), yet
        /// NombreFichiersTelechargesContractant also reads and writes through this same definition.
        /// </summary>
        public static readonly IPropertyDefinition<int> NombreFichierTelechargesContractantProperty =
            Property<SEModeTunnelEtape2Model, System.Int32>(x => x.NombreFichierTelechargesContractant);

        /// <summary>
        /// Shared in the same way by NombreFichiersTelechargesCoContractant and
        /// NombreFichierTelechargesCoContractant.
        /// </summary>
        public static readonly IPropertyDefinition<int> NombreFichierTelechargesCoContractantProperty =
            Property<SEModeTunnelEtape2Model, System.Int32>(x => x.NombreFichierTelechargesCoContractant);

        public static readonly IPropertyDefinition<string> TexteFichierContractantProperty =
            Property<SEModeTunnelEtape2Model, string>(x => x.TexteFichierContractant);

        public static readonly IPropertyDefinition<string> TexteFichierCoContractantProperty =
            Property<SEModeTunnelEtape2Model, string>(x => x.TexteFichierCoContractant);

        /// <summary>
        /// The constructor sets nothing, so every property holds whatever the base class returns
        /// for a value that was never set.
        /// </summary>
        public SEModeTunnelEtape2Model()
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
        /// Null, true and false are three distinct stored states; code that needs a bool must
        /// handle null, for example by comparing with true.
        /// </summary>
        public bool? ChiffreAffaireAvecEtablissementFinancier
        {
            get
            {
                return GetValue(ChiffreAffaireAvecEtablissementFinancierProperty);
            }
            set
            {
                SetValue(ChiffreAffaireAvecEtablissementFinancierProperty, value);
            }
        }

        /// <summary>
        /// Co contractant autorisé "modifiable" par le conseiller en front pour rendre le co contractant collecté non éligible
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
        /// Contractant autorisé "modifiable" par le conseiller en front pour rendre le contractant collecté non éligible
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
        /// Stored like the other flags, with its own definition; nothing in this model reads it.
        /// </summary>
        public bool EstScrivener
        {
            get
            {
                return GetValue(EstScrivenerProperty);
            }
            set
            {
                SetValue(EstScrivenerProperty, value);
            }
        }

        /// <summary>
        /// Three-state like ChiffreAffaireAvecEtablissementFinancier; its name is kept in
        /// NomEtablissementAvecLienCapitalistique.
        /// </summary>
        public bool? LiensCapitalistiqueAvecEtablissementFinancier
        {
            get
            {
                return GetValue(LiensCapitalistiqueAvecEtablissementFinancierProperty);
            }
            set
            {
                SetValue(LiensCapitalistiqueAvecEtablissementFinancierProperty, value);
            }
        }

        public string NomEtablissementAvecChiffreAffaire
        {
            get
            {
                return GetValue(NomEtablissementAvecChiffreAffaireProperty);
            }
            set
            {
                SetValue(NomEtablissementAvecChiffreAffaireProperty, value);
            }
        }

        public string NomEtablissementAvecLienCapitalistique
        {
            get
            {
                return GetValue(NomEtablissementAvecLienCapitalistiqueProperty);
            }
            set
            {
                SetValue(NomEtablissementAvecLienCapitalistiqueProperty, value);
            }
        }

        /// <summary>
        /// Uses NombreFichierTelechargesContractantProperty, the same definition as
        /// NombreFichierTelechargesContractant below: setting this to 3 and then reading the other
        /// returns 3.
        /// </summary>
        public int NombreFichiersTelechargesContractant
        {
            get
            {
                return GetValue(NombreFichierTelechargesContractantProperty);
            }
            set
            {
                SetValue(NombreFichierTelechargesContractantProperty, value);
            }
        }

        /// <summary>
        /// Shares its stored value with NombreFichierTelechargesCoContractant: writing 2 through
        /// either name is read back as 2 through both.
        /// </summary>
        public int NombreFichiersTelechargesCoContractant
        {
            get
            {
                return GetValue(NombreFichierTelechargesCoContractantProperty);
            }
            set
            {
                SetValue(NombreFichierTelechargesCoContractantProperty, value);
            }
        }

        /// <summary>
        /// Text for the contractant's files, stored apart from the file count; nothing here derives
        /// one from the other.
        /// </summary>
        public string TexteFichierContractant
        {
            get
            {
                return GetValue(TexteFichierContractantProperty);
            }
            set
            {
                SetValue(TexteFichierContractantProperty, value);
            }
        }

        /// <summary>
        /// Co-contractant counterpart of TexteFichierContractant, also independent of its count.
        /// </summary>
        public string TexteFichierCoContractant
        {
            get
            {
                return GetValue(TexteFichierCoContractantProperty);
            }
            set
            {
                SetValue(TexteFichierCoContractantProperty, value);
            }
        }

        /// <summary>
        /// Backed by TokenProperty, whose comment says the value may be null, so callers reading it
        /// must allow for null.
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
        /// Accessor named after the definition's lambda; it reads and writes the same value as
        /// NombreFichiersTelechargesContractant.
        /// </summary>
        public int NombreFichierTelechargesContractant
        {
            get
            {
                return GetValue(NombreFichierTelechargesContractantProperty);
            }
            set
            {
                SetValue(NombreFichierTelechargesContractantProperty, value);
            }
        }

        /// <summary>
        /// Accessor named after the definition's lambda; it reads and writes the same value as
        /// NombreFichiersTelechargesCoContractant.
        /// </summary>
        public int NombreFichierTelechargesCoContractant
        {
            get
            {
                return GetValue(NombreFichierTelechargesCoContractantProperty);
            }
            set
            {
                SetValue(NombreFichierTelechargesCoContractantProperty, value);
            }
        }
    }
}
