/*
 * Typed application settings built on ApplicationSettingsBase, shared through one synchronized
 * instance reached by Default. Each property is application-scoped and has only a getter, so its
 * value can come only from the configuration file or, when no entry exists there, from its
 * DefaultSettingValue text. Each getter reads the base indexer, using its own property name as the
 * key, and casts the returned object. String codes come back as stored. The integer financing-type
 * codes are converted from text by the settings infrastructure, so a wrong configured value fails
 * at read time rather than at startup parsing by this class.
 */
namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel
{
    /// <summary>
    /// Codes des valeurs de référentiel que le client désigne nommément (paramètres d'application,
    /// surchargeables dans la section applicationSettings du fichier de configuration). Les valeurs
    /// par défaut reprennent les codes de Pribenia.Telefi.Bo.Constantes quand ils y figurent ; la
    /// structure financière est le code entier de EStructureFinancier ; les autres sont les codes et
    /// identifiants attendus du référentiel du serveur.
    /// </summary>
    internal sealed partial class ReferentielCodes : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// The field initializer runs once, when the type is initialized, so every caller shares
        /// this instance. Synchronized hands back the settings object it received, now flagged for
        /// synchronized access, which is why the cast back to ReferentielCodes succeeds. The
        /// constructor is implicit, so other code could still create unsynchronized instances with
        /// new inside the assembly.
        /// </summary>
        private static ReferentielCodes defaultInstance = ((ReferentielCodes)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new ReferentielCodes())));

        /// <summary>
        /// Entry point for every code below. Since all settings are application-scoped, reading
        /// through this instance never changes a value, and no Save or Reload is needed to read
        /// defaults.
        /// </summary>
        public static ReferentielCodes Default
        {
            // Returns the same reference on every call; there is no lazy creation or null case
            // once the type is initialized.
            get { return defaultInstance; }
        }

        /// <summary>
        /// All properties follow this attribute pair. ApplicationScopedSetting makes the value
        /// read-only at run time. DefaultSettingValue gives the text used when the configuration
        /// section has no entry with the property's name, so "AUT" is returned here unless
        /// overridden.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("AUT")]
        public string GestionBien_Energie_AutreEnergie
        {
            // The indexer key must spell the property name exactly: a key with no matching
            // property makes the indexer throw SettingsPropertyNotFoundException instead of
            // returning null. The indexer returns object, hence the cast.
            get { return ((string)(this["GestionBien_Energie_AutreEnergie"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ELE")]
        public string GestionBien_Energie_Electrique
        {
            get { return ((string)(this["GestionBien_Energie_Electrique"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ESS")]
        public string GestionBien_Energie_Essence
        {
            get { return ((string)(this["GestionBien_Energie_Essence"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("FLX")]
        public string GestionBien_Energie_Flexfuel
        {
            get { return ((string)(this["GestionBien_Energie_Flexfuel"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("GPL")]
        public string GestionBien_Energie_GazGPL
        {
            get { return ((string)(this["GestionBien_Energie_GazGPL"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("GSL")]
        public string GestionBien_Energie_Gazole
        {
            get { return ((string)(this["GestionBien_Energie_Gazole"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("HYD")]
        public string GestionBien_Energie_HybrideDiesel
        {
            get { return ((string)(this["GestionBien_Energie_HybrideDiesel"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("HYS")]
        public string GestionBien_Energie_HybrideEssence
        {
            get { return ((string)(this["GestionBien_Energie_HybrideEssence"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("IND")]
        public string GestionBien_Energie_Indifferent
        {
            get { return ((string)(this["GestionBien_Energie_Indifferent"])); }
        }

        /// <summary>
        /// The default "ATMAINT" is a prefix of "ATMAINTPRIORIS" on the next setting, so only an
        /// exact whole-code comparison tells these two products apart.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ATMAINT")]
        public string GestionTarification_ProduitCommercial_AtoutMaintenance
        {
            get { return ((string)(this["GestionTarification_ProduitCommercial_AtoutMaintenance"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ATMAINTPRIORIS")]
        public string GestionTarification_ProduitCommercial_AtoutMaintenancePrioris
        {
            get { return ((string)(this["GestionTarification_ProduitCommercial_AtoutMaintenancePrioris"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ATTRANQ")]
        public string GestionTarification_ProduitCommercial_AtoutTranquillite
        {
            get { return ((string)(this["GestionTarification_ProduitCommercial_AtoutTranquillite"])); }
        }

        /// <summary>
        /// Shares its default "CRED" with GestionTarification_ProduitFinancier_Credit, but the two
        /// are separate settings. Overriding one in configuration leaves the other at "CRED", and
        /// after such an override they no longer compare equal.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("CRED")]
        public string GestionTarification_ProduitCommercial_Credit
        {
            get { return ((string)(this["GestionTarification_ProduitCommercial_Credit"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("LOAPLUS")]
        public string GestionTarification_ProduitCommercial_LoaPlus
        {
            get { return ((string)(this["GestionTarification_ProduitCommercial_LoaPlus"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("LOCF")]
        public string GestionTarification_ProduitCommercial_LocationLongueDuree
        {
            get { return ((string)(this["GestionTarification_ProduitCommercial_LocationLongueDuree"])); }
        }

        /// <summary>
        /// "LOA" is also the start of the "LOAPLUS" and "LOACOOLCYSATIX" defaults, so a starts-with
        /// test on "LOA" would match three commercial products instead of one.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("LOA")]
        public string GestionTarification_ProduitCommercial_LocationOptionAchat
        {
            get { return ((string)(this["GestionTarification_ProduitCommercial_LocationOptionAchat"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("LOACOOLCYSATIX")]
        public string GestionTarification_ProduitCommercial_LocationOptionAchatCoolCYSATIX
        {
            get { return ((string)(this["GestionTarification_ProduitCommercial_LocationOptionAchatCoolCYSATIX"])); }
        }

        /// <summary>
        /// These three financial-product defaults repeat the commercial-product defaults "CRED",
        /// "LOCF" and "LOA". A code such as "LOCF" therefore matches a property in each group, and
        /// the property the caller reads decides which list it is checked against.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("CRED")]
        public string GestionTarification_ProduitFinancier_Credit
        {
            get { return ((string)(this["GestionTarification_ProduitFinancier_Credit"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("LOCF")]
        public string GestionTarification_ProduitFinancier_LocationLongueDuree
        {
            get { return ((string)(this["GestionTarification_ProduitFinancier_LocationLongueDuree"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("LOA")]
        public string GestionTarification_ProduitFinancier_LocationOptionAchat
        {
            get { return ((string)(this["GestionTarification_ProduitFinancier_LocationOptionAchat"])); }
        }

        /// <summary>
        /// Although these structure codes are digits, they are kept as string. Comparisons are
        /// textual: "0" equals this default, but "00" or " 0" does not, and an integer must be
        /// formatted before comparing. Declaration order follows property names, so the defaults
        /// read 0, 2, 1 rather than in numeric order.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string GestionTarification_StructureFinanciere_Classique
        {
            get { return ((string)(this["GestionTarification_StructureFinanciere_Classique"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public string GestionTarification_StructureFinanciere_TousLoyersIdentiques
        {
            get { return ((string)(this["GestionTarification_StructureFinanciere_TousLoyersIdentiques"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string GestionTarification_StructureFinanciere_UnPlusUn
        {
            get { return ((string)(this["GestionTarification_StructureFinanciere_UnPlusUn"])); }
        }

        /// <summary>
        /// The three reprise codes are four-letter strings, and "REPC" and "REPS" differ only in
        /// their last letter. A comparison on the first three characters would confuse the
        /// concessionnaire and société de gestion cases.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("REPC")]
        public string GestionTarification_TypeEngagementReprise_RepriseConcessionnaire
        {
            get { return ((string)(this["GestionTarification_TypeEngagementReprise_RepriseConcessionnaire"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("REPS")]
        public string GestionTarification_TypeEngagementReprise_RepriseSocieteGestion
        {
            get { return ((string)(this["GestionTarification_TypeEngagementReprise_RepriseSocieteGestion"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SANS")]
        public string GestionTarification_TypeEngagementReprise_SansReprise
        {
            get { return ((string)(this["GestionTarification_TypeEngagementReprise_SansReprise"])); }
        }

        /// <summary>
        /// The first integer setting. The default text "2" is converted to the int 2 because the
        /// property type is int, and the cast below unboxes that stored int. A configured value
        /// that is not integer text, such as "2a", makes reading this property fail.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int GestionTarification_TypeFinancement_CreditClassique
        {
            get { return ((int)(this["GestionTarification_TypeFinancement_CreditClassique"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int GestionTarification_TypeFinancement_CreditCool
        {
            get { return ((int)(this["GestionTarification_TypeFinancement_CreditCool"])); }
        }

        /// <summary>
        /// In the defaults, 1 is the classic LOA and 4 is its TousLoyersIdentiques variant, while 2
        /// and 3 are the credit types. From 5 to 12, each odd code is a base type and the next even
        /// code is its TousLoyersIdentiques variant. For example, 5 is LOA with concessionnaire
        /// reprise and 6 is the same with identical rents.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int GestionTarification_TypeFinancement_LocationOptionAchatClassique
        {
            get { return ((int)(this["GestionTarification_TypeFinancement_LocationOptionAchatClassique"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4")]
        public int GestionTarification_TypeFinancement_LocationOptionAchatClassiqueTousLoyersIdentiques
        {
            get { return ((int)(this["GestionTarification_TypeFinancement_LocationOptionAchatClassiqueTousLoyersIdentiques"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        public int GestionTarification_TypeFinancement_LocationOptionAchatEngagementRepriseConcessionnaire
        {
            get { return ((int)(this["GestionTarification_TypeFinancement_LocationOptionAchatEngagementRepriseConcessionnaire"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("6")]
        public int GestionTarification_TypeFinancement_LocationOptionAchatEngagementRepriseConcessionnaireTousLoyersIdentiques
        {
            get { return ((int)(this["GestionTarification_TypeFinancement_LocationOptionAchatEngagementRepriseConcessionnaireTousLoyersIdentiques"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("7")]
        public int GestionTarification_TypeFinancement_LocationOptionAchatEngagementRepriseSocieteGestion
        {
            get { return ((int)(this["GestionTarification_TypeFinancement_LocationOptionAchatEngagementRepriseSocieteGestion"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("8")]
        public int GestionTarification_TypeFinancement_LocationOptionAchatEngagementRepriseSocieteGestionTousLoyersIdentiques
        {
            get { return ((int)(this["GestionTarification_TypeFinancement_LocationOptionAchatEngagementRepriseSocieteGestionTousLoyersIdentiques"])); }
        }

        /// <summary>
        /// The LLD codes 9 to 12 repeat the order of the LOA codes 5 to 8: concessionnaire, its
        /// identical-rents variant, société de gestion, its identical-rents variant. With defaults,
        /// an LOA code plus 4 gives its LLD counterpart, as in 7 + 4 = 11. This holds only while
        /// none of these values is overridden in configuration.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("9")]
        public int GestionTarification_TypeFinancement_LocationLongueDureeEngagementRepriseConcessionnaire
        {
            get { return ((int)(this["GestionTarification_TypeFinancement_LocationLongueDureeEngagementRepriseConcessionnaire"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public int GestionTarification_TypeFinancement_LocationLongueDureeEngagementRepriseConcessionnaireTousLoyersIdentiques
        {
            get { return ((int)(this["GestionTarification_TypeFinancement_LocationLongueDureeEngagementRepriseConcessionnaireTousLoyersIdentiques"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("11")]
        public int GestionTarification_TypeFinancement_LocationLongueDureeEngagementRepriseSocieteGestion
        {
            get { return ((int)(this["GestionTarification_TypeFinancement_LocationLongueDureeEngagementRepriseSocieteGestion"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("12")]
        public int GestionTarification_TypeFinancement_LocationLongueDureeEngagementRepriseSocieteGestionTousLoyersIdentiques
        {
            get { return ((int)(this["GestionTarification_TypeFinancement_LocationLongueDureeEngagementRepriseSocieteGestionTousLoyersIdentiques"])); }
        }

        /// <summary>
        /// Employment-contract codes are whole words or acronyms rather than three-letter
        /// abbreviations. Unlike the groups above, they are not declared in property-name order,
        /// since CDI precedes CDD.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("CDI")]
        public string GestionTiers_ContratTravail_CDI
        {
            get { return ((string)(this["GestionTiers_ContratTravail_CDI"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("CDD")]
        public string GestionTiers_ContratTravail_CDD
        {
            get { return ((string)(this["GestionTiers_ContratTravail_CDD"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SAISONNIER")]
        public string GestionTiers_ContratTravail_Saisonnier
        {
            get { return ((string)(this["GestionTiers_ContratTravail_Saisonnier"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("NONSALARIE")]
        public string GestionTiers_ContratTravail_NonSalarie
        {
            get { return ((string)(this["GestionTiers_ContratTravail_NonSalarie"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("RETRAITE")]
        public string GestionTiers_ContratTravail_Retraite
        {
            get { return ((string)(this["GestionTiers_ContratTravail_Retraite"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("RENTIER")]
        public string GestionTiers_ContratTravail_Rentier
        {
            get { return ((string)(this["GestionTiers_ContratTravail_Rentier"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ETUDIANT")]
        public string GestionTiers_ContratTravail_Etudiant
        {
            get { return ((string)(this["GestionTiers_ContratTravail_Etudiant"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("CHOMEUR")]
        public string GestionTiers_ContratTravail_Chomeur
        {
            get { return ((string)(this["GestionTiers_ContratTravail_Chomeur"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("INVALIDE")]
        public string GestionTiers_ContratTravail_Invalide
        {
            get { return ((string)(this["GestionTiers_ContratTravail_Invalide"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("AUFOYER")]
        public string GestionTiers_ContratTravail_AuFoyer
        {
            get { return ((string)(this["GestionTiers_ContratTravail_AuFoyer"])); }
        }

        /// <summary>
        /// "AUTRE" here and "AUT" for GestionBien_Energie_AutreEnergie are different codes in
        /// different lists. A value taken from one group cannot be checked against a property of
        /// the other.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("AUTRE")]
        public string GestionTiers_ContratTravail_Autre
        {
            get { return ((string)(this["GestionTiers_ContratTravail_Autre"])); }
        }

        /// <summary>
        /// Family-situation codes are three letters and declared in property-name order. Each is a
        /// separate setting, so overriding one leaves the other five at their defaults.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("CEL")]
        public string GestionTiers_SituationFamiliale_Celibataire
        {
            get { return ((string)(this["GestionTiers_SituationFamiliale_Celibataire"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("CON")]
        public string GestionTiers_SituationFamiliale_Concubin
        {
            get { return ((string)(this["GestionTiers_SituationFamiliale_Concubin"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("DIV")]
        public string GestionTiers_SituationFamiliale_Divorce
        {
            get { return ((string)(this["GestionTiers_SituationFamiliale_Divorce"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("MAR")]
        public string GestionTiers_SituationFamiliale_Marie
        {
            get { return ((string)(this["GestionTiers_SituationFamiliale_Marie"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SEP")]
        public string GestionTiers_SituationFamiliale_Separe
        {
            get { return ((string)(this["GestionTiers_SituationFamiliale_Separe"])); }
        }

        /// <summary>
        /// Any new code needs the same attribute pair, a getter whose indexer key equals the
        /// property name, and, for an int, a default that parses as an integer. Otherwise reading
        /// it fails rather than returning a default.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("VEU")]
        public string GestionTiers_SituationFamiliale_Veuf
        {
            get { return ((string)(this["GestionTiers_SituationFamiliale_Veuf"])); }
        }
    }
}
