using Pribenia.Telefi.Client.Infrastructure.Common;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel
{
    /// <summary>
    /// Reference error messages, exposed as named properties and as code tests.
    /// </summary>
    public interface IErreurContainer : IRefObjectContainer<string, string, IErreur>
    {
        /// <summary>
        /// Erreur : Changement mot de passe.
        /// </summary>
        IErreur ErreurChangementMotDePasse { get; }

        /// <summary>
        /// Erreur : Changement question/ réponse.
        /// </summary>
        IErreur ErreurChangementQuestionReponse { get; }

        /// <summary>
        /// Erreur : Compte bloqué.
        /// </summary>
        IErreur ErreurCompteBloque { get; }

        /// <summary>
        /// This and the following code-named properties give typed access to each message, so
        /// callers do not hardcode the codes.
        /// </summary>
        IErreur ErreurCotation { get; }

        /// <summary>
        /// Erreur : Dernier essai.
        /// </summary>
        IErreur ErreurDernierEssai { get; }

        /// <summary>
        /// Erreur : Identifiant inconnu.
        /// </summary>
        IErreur ErreurLogin { get; }

        /// <summary>
        /// Erreur : Mot de passe incorrect.
        /// </summary>
        IErreur ErreurMotDePasse { get; }

        /// <summary>
        /// Erreur : mot de passe composé d'un nombre inférieur de caractères.
        /// </summary>
        IErreur ErreurNombreMiniCaractereMDP { get; }

        /// <summary>
        /// Erreur : La réponse au mot de passe est incorrecte.
        /// </summary>
        IErreur ErreurReponsePassword { get; }

        /// <summary>
        /// DMTCLI01 : La date de naissance ne peut pas être postérieure à la date du jour.
        /// </summary>
        IErreur OPV_DMTCLI01 { get; }

        /// <summary>
        /// DMTCLI02 : L'ancienneté doit être positif.
        /// </summary>
        IErreur OPV_DMTCLI02 { get; }

        /// <summary>
        /// DMTCLI03 : Le montant comptant de la prime est obligatoire.
        /// </summary>
        IErreur OPV_DMTCLI03 { get; }

        IErreur OPV_DMTCLI04 { get; }

        /// <summary>
        /// DMTCLI05 : Le profil de conduite et le capital social ne sont pas cohérents.
        /// </summary>
        IErreur OPV_DMTCLI05 { get; }

        IErreur OPV_DMTCLI06 { get; }

        /// <summary>
        /// Le SIREN indiqué doit comporter 9 caractères
        /// </summary>
        IErreur OPV_GA01 { get; }

        /// <summary>
        /// Le SIREN indiqué n'est pas décomposable en numérique.
        /// </summary>
        IErreur OPV_GA02 { get; }

        IErreur OPV_GA03 { get; }

        IErreur OPV_GA04 { get; }

        IErreur OPV_GA05 { get; }

        /// <summary>
        /// LA11PB01 : Le montant d'apport est incompatible avec le mode de paiement sélectionné.
        /// </summary>
        IErreur OPV_LA11PB01 { get; }

        /// <summary>
        /// LA11PB02 :  Le montant cumulé des apports mixtes est incorrect.
        /// </summary>
        IErreur OPV_LA11PB02 { get; }

        IErreur OPV_RI01 { get; }

        /// <summary>
        /// TAR_000 : ANOOS : Le mode de paiement ANOOS a été annulé par le gestionnaire.
        /// </summary>
        IErreur TAR_000 { get; }

        /// <summary>
        /// TAR_148 : Rappel de l'erreur 148.
        /// </summary>
        IErreur TAR_148 { get; }

        /// <summary>
        /// TAR_165 : Erreur sur l'accès au service du moteur financier : Durée insuffisante pour le montant de l'apport.
        /// </summary>
        IErreur TAR_165 { get; }

        /// <summary>
        /// TAR_166 : Erreur sur l'accès au service du moteur financier : Indice de révision incorrect.
        /// </summary>
        IErreur TAR_166 { get; }

        /// <summary>
        /// TAR_173 : Erreur sur l'accès au service du moteur financier : Mode de mensualité : code absent.
        /// </summary>
        IErreur TAR_173 { get; }

        IErreur TAR_203 { get; }

        /// <summary>
        /// TAR_RM_31 : Dépassement d'assurance.
        /// </summary>
        IErreur TAR_RM_31 { get; }

        /// <summary>
        /// TAR_RM_93 : Le nom du tiers contractant est différent de celui du gestionnaire.
        /// </summary>
        IErreur TAR_RM_93 { get; }

        IErreur TEL_001 { get; }

        IErreur TEL_002 { get; }

        IErreur TEL_003 { get; }

        IErreur TEL_004 { get; }

        IErreur TEL_005 { get; }

        IErreur TEL_006 { get; }

        IErreur TEL_007 { get; }

        IErreur TEL_008 { get; }

        IErreur TEL_009 { get; }

        IErreur TEL_010 { get; }

        IErreur TEL_011 { get; }

        IErreur TEL_012 { get; }

        IErreur TEL_013 { get; }

        IErreur TEL_014 { get; }

        IErreur TEL_015 { get; }

        IErreur TEL_016 { get; }

        IErreur TEL_017 { get; }

        IErreur TEL_018 { get; }

        IErreur TEL_019 { get; }

        /// <summary>
        /// La date de naissance ne peut pas être supérieure à la date du jour.
        /// </summary>
        IErreur TEL_020 { get; }

        IErreur TEL_022 { get; }

        IErreur TEL_023 { get; }

        IErreur TEL_024 { get; }

        IErreur TEL_025 { get; }

        IErreur TEL_026 { get; }

        IErreur TEL_027 { get; }

        IErreur TEL_028 { get; }

        IErreur TEL_029 { get; }

        IErreur TEL_030 { get; }

        IErreur TEL_031 { get; }

        IErreur TEL_032 { get; }

        IErreur TEL_034 { get; }

        IErreur TEL_035 { get; }

        IErreur TEL_036 { get; }

        IErreur TEL_037 { get; }

        IErreur TEL_038 { get; }

        IErreur TEL_039 { get; }

        IErreur TEL_040 { get; }

        IErreur TEL_041 { get; }

        IErreur TEL_042 { get; }

        IErreur TEL_043 { get; }

        IErreur TEL_044 { get; }

        IErreur TEL_045 { get; }

        IErreur TEL_046 { get; }

        IErreur TEL_047 { get; }

        IErreur TEL_048 { get; }

        IErreur TEL_049 { get; }

        IErreur TEL_050 { get; }

        IErreur TEL_051 { get; }

        IErreur TEL_052 { get; }

        IErreur TEL_053 { get; }

        IErreur TEL_054 { get; }

        IErreur TEL_055 { get; }

        IErreur TEL_056 { get; }

        IErreur TEL_057 { get; }

        IErreur TEL_058 { get; }

        IErreur TEL_059 { get; }

        IErreur TEL_060 { get; }

        IErreur TEL_061 { get; }

        IErreur TEL_062 { get; }

        IErreur TEL_063 { get; }

        IErreur TEL_064 { get; }

        IErreur TEL_070 { get; }

        IErreur TEL_071 { get; }

        IErreur TEL_072 { get; }

        IErreur TEL_073 { get; }

        IErreur TEL_074 { get; }

        IErreur TEL_075 { get; }

        IErreur TEL_076 { get; }

        IErreur TEL_078 { get; }

        IErreur TEL_079 { get; }

        IErreur TEL_080 { get; }

        IErreur TEL_081 { get; }

        IErreur TEL_082 { get; }

        IErreur TEL_083 { get; }

        IErreur TEL_084 { get; }

        IErreur TEL_085 { get; }

        IErreur TEL_087 { get; }

        IErreur TEL_088 { get; }

        IErreur TEL_089 { get; }

        IErreur TEL_090 { get; }

        IErreur TEL_091 { get; }

        IErreur TEL_092 { get; }

        IErreur TEL_093 { get; }

        IErreur TEL_095 { get; }

        IErreur TEL_096 { get; }

        IErreur TEL_097 { get; }

        IErreur TEL_098 { get; }

        IErreur TEL_099 { get; }

        IErreur TEL_100 { get; }

        IErreur TEL_101 { get; }

        IErreur TEL_102 { get; }

        IErreur TEL_103 { get; }

        IErreur TEL_104 { get; }

        IErreur TEL_105 { get; }

        IErreur TEL_106 { get; }

        IErreur TEL_107 { get; }

        IErreur TEL_108 { get; }

        IErreur TEL_109 { get; }

        IErreur TEL_110 { get; }

        IErreur TEL_111 { get; }

        IErreur TEL_112 { get; }

        IErreur TEL_113 { get; }

        IErreur TEL_114 { get; }

        IErreur TEL_115 { get; }

        IErreur TEL_118 { get; }

        IErreur TEL_119 { get; }

        IErreur TEL_120 { get; }

        IErreur TEL_121 { get; }

        IErreur TEL_122 { get; }

        IErreur TEL_123 { get; }

        IErreur TEL_125 { get; }

        IErreur TEL_126 { get; }

        IErreur TEL_127 { get; }

        IErreur TEL_128 { get; }

        IErreur TEL_129 { get; }

        IErreur TEL_130 { get; }

        IErreur TEL_131 { get; }

        IErreur TEL_132 { get; }

        IErreur TEL_133 { get; }

        IErreur TEL_134 { get; }

        IErreur TEL_135 { get; }

        IErreur TEL_136 { get; }

        IErreur TEL_137 { get; }

        IErreur TEL_138 { get; }

        IErreur TEL_139 { get; }

        IErreur TEL_141 { get; }

        IErreur TEL_142 { get; }

        IErreur TEL_146 { get; }

        IErreur TEL_147 { get; }

        /// <summary>
        /// Declared out of numeric order; order here has no effect.
        /// </summary>
        IErreur TEL_143 { get; }

        IErreur TEL_144 { get; }

        IErreur TEL_145 { get; }

        IErreur TEL_148 { get; }

        IErreur TEL_149 { get; }

        IErreur TEL_150 { get; }

        IErreur TEL_151 { get; }

        IErreur TEL_152 { get; }

        IErreur TEL_153 { get; }

        IErreur TEL_154 { get; }

        IErreur TEL_155 { get; }

        IErreur TEL_156 { get; }

        IErreur TEL_157 { get; }

        IErreur TEL_158 { get; }

        IErreur ARG_01 { get; }

        IErreur AQ2_AP12 { get; }

        IErreur TVA_01 { get; }

        /// <summary>
        /// The Est methods take an error code and tell whether it matches the named error.
        /// </summary>
        bool EstErreurAppelMethodeServiceImpossibleSansDonneeLocale(string erreur);

        bool EstErreurAppelMethodeServiceInterdit(string erreur);

        /// <summary>
        /// <see cref="ErreurChangementMotDePasse"/>.
        /// </summary>
        bool EstErreurChangementMotDePasse(string erreur);

        /// <summary>
        /// <see cref="ErreurChangementQuestionReponse"/>.
        /// </summary>
        bool EstErreurChangementQuestionReponse(string erreur);

        /// <summary>
        /// <see cref="ErreurCompteBloque"/>.
        /// </summary>
        bool EstErreurCompteBloque(string erreur);

        /// <summary>
        /// <see cref="ErreurCotation"/>.
        /// </summary>
        bool EstErreurCotation(string erreur);

        /// <summary>
        /// <see cref="ErreurDernierEssai"/>.
        /// </summary>
        bool EstErreurDernierEssai(string codeErreur);

        /// <summary>
        /// <see cref="ErreurLogin"/>.
        /// </summary>
        bool EstErreurLogin(string erreur);

        /// <summary>
        /// <see cref="ErreurMotDePasse"/>.
        /// </summary>
        bool EstErreurMotDePasse(string erreur);

        /// <summary>
        /// <see cref="ErreurNombreMiniCaractereMDP"/>.
        /// </summary>
        bool EstErreurNombreMiniCaractereMDP(string erreur);

        bool EstErreurReponsePassword(string erreur);

        bool EstApporteurNonAssocieReseauMarque(string erreur);

        /// <summary>
        /// Returns the given fallback when the code is not found.
        /// </summary>
        IErreur GetOrDefault(string erreurCode, IErreur erreurParDefaut);
    }
}
