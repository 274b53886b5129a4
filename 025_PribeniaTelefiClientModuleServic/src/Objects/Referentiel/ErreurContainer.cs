/*
 * Exposes a fixed set of error reference entries, keyed by string code, on top of a generic
 * reference-object container that gets its data through an injected loader and refresher. Each
 * named property resolves one hard-coded code through the inherited Get at the moment it is read.
 * The Est* predicates look up a caller-supplied code and compare the entry found with one of those
 * properties, while two of them test the raw code against a literal string without touching the
 * loaded data. GetOrDefault adds a lookup that falls back to a caller value when TryGet finds
 * nothing.
 */
using System.Diagnostics.CodeAnalysis;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel
{
    /// <summary>
    /// The attribute registers this type as the implementation of IErreurContainer with a singleton
    /// life cycle, so everything that resolves that service works against one instance and the
    /// entries its base container holds.
    /// </summary>
    [InversionOfControlComponent(life: ComponentLifeCycle.Singleton,
        wantedService: typeof(IErreurContainer))]
    public class ErreurContainer : RefObjectContainerBase<string, string, IErreur>, IErreurContainer
    {
        /// <summary>
        /// No work happens here: the refresher and the data loader go straight to the base
        /// container, which owns loading and refreshing. What a property returns before the loader
        /// has supplied data therefore depends entirely on how the base Get behaves.
        /// </summary>
        public ErreurContainer(RefObjectContainerRefresher refresher, IErreurDataLoader dataLoader)
            : base(refresher, dataLoader)
        {
        }
        
        #region Référentiel Codes erreurs identifiés côté application

        /// <summary>
        /// Every property in this region is computed and nothing is stored in this class, so each
        /// read calls Get with its literal code again. Renaming a property does not change what it
        /// looks up; only the string argument is matched against the loaded keys.
        /// </summary>
        public IErreur ErreurChangementMotDePasse => this.Get("OPV_0355");

        public IErreur ErreurChangementQuestionReponse => this.Get("OPV_QuestionReponseOk");

        public IErreur ErreurCompteBloque => this.Get("OPV_0327");

        public IErreur ErreurCotation => this.Get("OPV_1060");

        public IErreur ErreurDernierEssai => this.Get("OPV_0332_2");

        /// <summary>
        /// The lookup key here is the two-letter code CA, unlike the OPV_-prefixed keys around it,
        /// and EstErreurLogin compares against the entry stored under this exact key.
        /// </summary>
        public IErreur ErreurLogin => this.Get("CA");

        public IErreur ErreurMotDePasse => this.Get("OPV_0332_1");

        public IErreur ErreurNombreMiniCaractereMDP => this.Get("OPV_0354");

        public IErreur ErreurReponsePassword => this.Get("OPV_0337_1");

        /// <summary>
        /// From here on the properties are usually named after the code they fetch, but the string
        /// literal, not the name, is what reaches Get, so check the literal when tracing an entry.
        /// </summary>
        public IErreur OPV_DMTCLI01 => this.Get("OPV_DMTCLI01");

        public IErreur OPV_DMTCLI02 => this.Get("OPV_DMTCLI02");

        public IErreur OPV_DMTCLI03 => this.Get("OPV_DMTCLI03");

        public IErreur OPV_DMTCLI04 => this.Get("OPV_DMTCLI04");

        public IErreur OPV_DMTCLI05 => this.Get("OPV_DMTCLI05");

        public IErreur OPV_DMTCLI06 => this.Get("OPV_DMTCLI06");

        public IErreur OPV_GA01 => this.Get("OPV_GA01");

        public IErreur OPV_GA02 => this.Get("OPV_GA02");

        public IErreur OPV_GA03 => this.Get("OPV_GA03");

        public IErreur OPV_GA04 => this.Get("OPV_GA04");

        public IErreur OPV_GA05 => this.Get("OPV_GA05");

        public IErreur OPV_LA11PB01 => this.Get("OPV_LA11PB01");

        public IErreur OPV_LA11PB02 => this.Get("OPV_LA11PB02");

        public IErreur OPV_RI01 => this.Get("OPV_RI01");

        public IErreur TAR_000 => this.Get("TAR_000");

        public IErreur TAR_148 => this.Get("TAR_148");

        public IErreur TAR_165 => this.Get("TAR_165");

        public IErreur TAR_166 => this.Get("TAR_166");

        public IErreur TAR_173 => this.Get("TAR_173");

        public IErreur TAR_203 => this.Get("TAR_203");

        public IErreur TAR_RM_31 => this.Get("TAR_RM_31");

        public IErreur TAR_RM_93 => this.Get("TAR_RM_93");

        /// <summary>
        /// For callers holding only IErreurContainer to see a new entry added to this series, that
        /// interface must declare the property as well as this class.
        /// </summary>
        public IErreur TEL_001 => this.Get("TEL_001");

        public IErreur TEL_002 => this.Get("TEL_002");

        public IErreur TEL_003 => this.Get("TEL_003");

        public IErreur TEL_004 => this.Get("TEL_004");

        public IErreur TEL_005 => this.Get("TEL_005");

        public IErreur TEL_006 => this.Get("TEL_006");

        public IErreur TEL_007 => this.Get("TEL_007");

        public IErreur TEL_008 => this.Get("TEL_008");

        public IErreur TEL_009 => this.Get("TEL_009");

        public IErreur TEL_010 => this.Get("TEL_010");

        public IErreur TEL_011 => this.Get("TEL_011");

        public IErreur TEL_012 => this.Get("TEL_012");

        public IErreur TEL_013 => this.Get("TEL_013");

        public IErreur TEL_014 => this.Get("TEL_014");

        public IErreur TEL_015 => this.Get("TEL_015");

        public IErreur TEL_016 => this.Get("TEL_016");

        public IErreur TEL_017 => this.Get("TEL_017");

        public IErreur TEL_018 => this.Get("TEL_018");

        public IErreur TEL_019 => this.Get("TEL_019");

        public IErreur TEL_020 => this.Get("TEL_020");

        public IErreur TEL_022 => this.Get("TEL_022");

        public IErreur TEL_023 => this.Get("TEL_023");

        public IErreur TEL_024 => this.Get("TEL_024");

        public IErreur TEL_025 => this.Get("TEL_025");

        public IErreur TEL_026 => this.Get("TEL_026");

        public IErreur TEL_027 => this.Get("TEL_027");

        public IErreur TEL_028 => this.Get("TEL_028");

        public IErreur TEL_029 => this.Get("TEL_029");

        public IErreur TEL_030 => this.Get("TEL_030");

        public IErreur TEL_031 => this.Get("TEL_031");

        public IErreur TEL_032 => this.Get("TEL_032");

        public IErreur TEL_034 => this.Get("TEL_034");

        public IErreur TEL_035 => this.Get("TEL_035");

        public IErreur TEL_036 => this.Get("TEL_036");

        public IErreur TEL_037 => this.Get("TEL_037");

        public IErreur TEL_038 => this.Get("TEL_038");

        public IErreur TEL_039 => this.Get("TEL_039");

        public IErreur TEL_040 => this.Get("TEL_040");

        public IErreur TEL_041 => this.Get("TEL_041");

        public IErreur TEL_042 => this.Get("TEL_042");

        public IErreur TEL_043 => this.Get("TEL_043");

        public IErreur TEL_044 => this.Get("TEL_044");

        public IErreur TEL_045 => this.Get("TEL_045");

        public IErreur TEL_046 => this.Get("TEL_046");

        public IErreur TEL_047 => this.Get("TEL_047");

        public IErreur TEL_048 => this.Get("TEL_048");

        public IErreur TEL_049 => this.Get("TEL_049");

        public IErreur TEL_050 => this.Get("TEL_050");

        public IErreur TEL_051 => this.Get("TEL_051");

        public IErreur TEL_052 => this.Get("TEL_052");

        public IErreur TEL_053 => this.Get("TEL_053");

        public IErreur TEL_054 => this.Get("TEL_054");

        public IErreur TEL_055 => this.Get("TEL_055");

        public IErreur TEL_056 => this.Get("TEL_056");

        public IErreur TEL_057 => this.Get("TEL_057");

        public IErreur TEL_058 => this.Get("TEL_058");

        public IErreur TEL_059 => this.Get("TEL_059");

        public IErreur TEL_060 => this.Get("TEL_060");

        public IErreur TEL_061 => this.Get("TEL_061");

        public IErreur TEL_062 => this.Get("TEL_062");

        public IErreur TEL_063 => this.Get("TEL_063");

        public IErreur TEL_064 => this.Get("TEL_064");

        public IErreur TEL_070 => this.Get("TEL_070");

        public IErreur TEL_071 => this.Get("TEL_071");

        public IErreur TEL_072 => this.Get("TEL_072");

        public IErreur TEL_073 => this.Get("TEL_073");

        public IErreur TEL_074 => this.Get("TEL_074");

        public IErreur TEL_075 => this.Get("TEL_075");

        public IErreur TEL_076 => this.Get("TEL_076");

        public IErreur TEL_078 => this.Get("TEL_078");

        public IErreur TEL_079 => this.Get("TEL_079");

        public IErreur TEL_080 => this.Get("TEL_080");

        public IErreur TEL_081 => this.Get("TEL_081");

        public IErreur TEL_082 => this.Get("TEL_082");

        public IErreur TEL_083 => this.Get("TEL_083");

        public IErreur TEL_084 => this.Get("TEL_084");

        public IErreur TEL_085 => this.Get("TEL_085");

        public IErreur TEL_087 => this.Get("TEL_087");

        public IErreur TEL_088 => this.Get("TEL_088");

        public IErreur TEL_089 => this.Get("TEL_089");

        public IErreur TEL_090 => this.Get("TEL_090");

        public IErreur TEL_091 => this.Get("TEL_091");

        public IErreur TEL_092 => this.Get("TEL_092");

        public IErreur TEL_093 => this.Get("TEL_093");

        public IErreur TEL_095 => this.Get("TEL_095");

        public IErreur TEL_096 => this.Get("TEL_096");

        public IErreur TEL_097 => this.Get("TEL_097");

        public IErreur TEL_098 => this.Get("TEL_098");

        public IErreur TEL_099 => this.Get("TEL_099");

        public IErreur TEL_100 => this.Get("TEL_100");

        public IErreur TEL_101 => this.Get("TEL_101");

        public IErreur TEL_102 => this.Get("TEL_102");

        public IErreur TEL_103 => this.Get("TEL_103");

        public IErreur TEL_104 => this.Get("TEL_104");

        public IErreur TEL_105 => this.Get("TEL_105");

        public IErreur TEL_106 => this.Get("TEL_106");

        public IErreur TEL_107 => this.Get("TEL_107");

        public IErreur TEL_108 => this.Get("TEL_108");

        public IErreur TEL_109 => this.Get("TEL_109");

        public IErreur TEL_110 => this.Get("TEL_110");

        public IErreur TEL_111 => this.Get("TEL_111");

        public IErreur TEL_112 => this.Get("TEL_112");

        public IErreur TEL_113 => this.Get("TEL_113");

        public IErreur TEL_114 => this.Get("TEL_114");

        public IErreur TEL_115 => this.Get("TEL_115");

        public IErreur TEL_118 => this.Get("TEL_118");

        public IErreur TEL_119 => this.Get("TEL_119");

        public IErreur TEL_120 => this.Get("TEL_120");

        public IErreur TEL_121 => this.Get("TEL_121");

        public IErreur TEL_122 => this.Get("TEL_122");

        public IErreur TEL_123 => this.Get("TEL_123");

        public IErreur TEL_125 => this.Get("TEL_125");

        public IErreur TEL_126 => this.Get("TEL_126");

        public IErreur TEL_127 => this.Get("TEL_127");

        public IErreur TEL_128 => this.Get("TEL_128");

        public IErreur TEL_129 => this.Get("TEL_129");

        public IErreur TEL_130 => this.Get("TEL_130");

        public IErreur TEL_131 => this.Get("TEL_131");

        public IErreur TEL_132 => this.Get("TEL_132");

        public IErreur TEL_133 => this.Get("TEL_133");

        public IErreur TEL_134 => this.Get("TEL_134");

        public IErreur TEL_135 => this.Get("TEL_135");

        public IErreur TEL_136 => this.Get("TEL_136");

        public IErreur TEL_137 => this.Get("TEL_137");

        public IErreur TEL_138 => this.Get("TEL_138");

        public IErreur TEL_139 => this.Get("TEL_139");

        public IErreur TEL_146 => this.Get("TEL_146");

        public IErreur TEL_147 => this.Get("TEL_147");

        public IErreur TEL_141 => this.Get("TEL-141");

        public IErreur TEL_142 => this.Get("TEL_142");

        public IErreur TEL_143 => this.Get("TEL_143");

        public IErreur TEL_144 => this.Get("TEL_144");

        public IErreur TEL_145 => this.Get("TEL_145");

        public IErreur TEL_148 => this.Get("TEL_148");

        public IErreur TEL_149 => this.Get("TEL_149");
        public IErreur TEL_150 => this.Get("TEL_150");
        public IErreur TEL_151 => this.Get("TEL_151");
        public IErreur TEL_152 => this.Get("TEL_152");
        public IErreur TEL_153 => this.Get("TEL_153");
        /// <summary>
        /// This entry is also the reference for EstApporteurNonAssocieReseauMarque, so changing the
        /// code fetched here changes what that predicate accepts.
        /// </summary>
        public IErreur TEL_154 => this.Get("TEL_154");
        public IErreur TEL_155 => this.Get("TEL_155");
        public IErreur TEL_156 => this.Get("TEL_156");
        public IErreur TEL_157 => this.Get("TEL_157");
        public IErreur TEL_158 => this.Get("TEL_158");


        /// <summary>
        /// These last entries use other prefixes but are fetched exactly like the TEL_ series.
        /// </summary>
        public IErreur TVA_01 => this.Get("TVA_01");

        public IErreur ARG_01 => this.Get("ARG_01");

        public IErreur AQ2_AP12 => this.Get("AQ2_AP12");

        #endregion

        #region Methodes pour identifier certaines erreurs
        /// <summary>
        /// Unlike the predicates below, this one never consults the loaded entries: the static
        /// string.Equals performs an ordinal, case-sensitive comparison with a fixed literal, so a
        /// null code or one with different casing returns false.
        /// </summary>
        public bool EstErreurAppelMethodeServiceImpossibleSansDonneeLocale(string codeErreur)
        {
            return string.Equals("ERREUR_APPEL_METHODE_SERVICE_IMPOSSIBLE_SANS_DONNEE_LOCALE", codeErreur);
        }

        /// <summary>
        /// Same literal test as above for the service-forbidden marker; for example, passing the
        /// marker in lower case returns false.
        /// </summary>
        public bool EstErreurAppelMethodeServiceInterdit(string codeErreur)
        {
            return string.Equals("ERREUR_APPEL_METHODE_SERVICE_INTERDIT", codeErreur);
        }

        /// <summary>
        /// The argument is resolved through Get, and the resulting entry, not the code string, is
        /// passed to IsEqualsAndNotNull together with the expected entry. For example,
        /// EstErreurChangementMotDePasse("OPV_0355") compares Get("OPV_0355") with the entry the
        /// property fetches under the same code. Each call performs two lookups.
        /// </summary>
        public bool EstErreurChangementMotDePasse(string codeErreur)
        {
            return this.IsEqualsAndNotNull(this.ErreurChangementMotDePasse, this.Get(codeErreur));
        }

        public bool EstErreurChangementQuestionReponse(string codeErreur)
        {
            return this.IsEqualsAndNotNull(this.ErreurChangementQuestionReponse, this.Get(codeErreur));
        }

        /// <summary>
        /// This follows the same pattern as the other predicates. Whether an unknown code returns
        /// false or throws depends on the base Get, which runs before the comparison.
        /// </summary>
        public bool EstErreurCompteBloque(string codeErreur)
        {
            return this.IsEqualsAndNotNull(this.ErreurCompteBloque, this.Get(codeErreur));
        }

        public bool EstErreurCotation(string codeErreur)
        {
            return this.IsEqualsAndNotNull(this.ErreurCotation, this.Get(codeErreur));
        }

        public bool EstErreurDernierEssai(string codeErreur)
        {
            return this.IsEqualsAndNotNull(this.ErreurDernierEssai, this.Get(codeErreur));
        }

        /// <summary>
        /// The reference entry for this test is the one stored under CA, so passing "CA" is the
        /// direct way to match it.
        /// </summary>
        public bool EstErreurLogin(string codeErreur)
        {
            return this.IsEqualsAndNotNull(this.ErreurLogin, this.Get(codeErreur));
        }

        public bool EstErreurMotDePasse(string codeErreur)
        {
            return this.IsEqualsAndNotNull(this.ErreurMotDePasse, this.Get(codeErreur));
        }

        public bool EstErreurNombreMiniCaractereMDP(string codeErreur)
        {
            return this.IsEqualsAndNotNull(this.ErreurNombreMiniCaractereMDP, this.Get(codeErreur));
        }

        public bool EstErreurReponsePassword(string codeErreur)
        {
            return this.IsEqualsAndNotNull(this.ErreurReponsePassword, this.Get(codeErreur));
        }

        /// <summary>
        /// This predicate is named for a business condition rather than a code, but it uses the
        /// same lookup-and-compare pattern with TEL_155 as the reference entry. The parameter is a
        /// code even though it is called erreur.
        /// </summary>
        public bool EstApporteurNonAssocieReseauMarque(string erreur)
        {
            return this.IsEqualsAndNotNull(this.TEL_155, this.Get(erreur));
        }

        #endregion

        /// <summary>
        /// TryGet decides between the two results. When it succeeds, the entry it found is
        /// returned; otherwise erreurParDefaut comes back unchanged, including null if null was
        /// passed. For example, GetOrDefault("TEL_001", fallback) returns the TEL_001 entry when
        /// one is loaded and fallback when none is. Use this instead of Get or a named property
        /// when a missing code is an expected case.
        /// </summary>
        public IErreur GetOrDefault(string erreurCode, IErreur erreurParDefaut)
        {
            return TryGet(erreurCode, out var erreurRecupere) ? erreurRecupere : erreurParDefaut;
        }

    }
}
