/*
 * Exposes named configuration parameters and helpers that turn a parameter's raw string value into
 * typed results. Each property fetches an IParametre by a fixed string code through the inherited
 * Get lookup. The class keeps no state of its own: values come from the base container built from
 * the injected refresher and data loader. GetParametreValue and GetParametreValueAsBoolean fall
 * back to a caller default when the parameter is null or unreadable, while
 * GetParametreValueAsDateTime returns null instead. EstFonctionnaliteActive builds on the boolean
 * and date helpers to decide whether a feature is on, either by a flag value or by an activation
 * time already reached.
 */
using System;
using System.Globalization;

using Pribenia.Telefi.Bo.Application;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel
{
    /// <summary>
    /// Registered as a singleton behind IParametreContainer, so consumers resolving that interface
    /// share the one instance built with the refresher and loader taken by the constructor below.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, typeof(IParametreContainer))]
    public class ParametreContainer : RefObjectContainerBase<string, string, IParametre>, IParametreContainer
    {
        #region Properties
        /// <summary>
        /// Set the paramater with code
        /// </summary>
        public IParametre StopFraisTaxeRpuIdeal { get { return Get("STOP_FT_IDEAL_RPU"); } }

        /// <summary>
        /// Suspendre l'activation du crdit ballon.
        /// </summary>
        public IParametre ActivationCreditBallon { get { return Get("STOP_CREDIT_BALLON"); } }

        /// <summary>
        /// Paramètre de stop de la VR en mode asynchrone
        /// </summary>
        public IParametre StopVrAsynchrone { get { return Get("STOP_VR_ASYNCHRONE"); } }
        
        /// <summary>
        /// Permet ou non de bloquer certaines catégories de véhicules à la saisie du taux d'usure sur l'écran Financements des produits spécifiques
        /// </summary>
        public IParametre DesactiverTauxUsureUsagePro { get { return Get("STOP_TAUX_USURE"); } }

        /// <summary>
        /// Like every property here, this getter stores nothing: each read calls Get with the code
        /// again, and callers receive the IParametre itself, not a converted value.
        /// </summary>
        public IParametre ActualiteActivation { get { return Get("ACTUALITE_ACTIV"); } }

        public IParametre MasquerTauxApporteur { get { return Get("MASQUER_TX_APPORTEUR"); } }

        public IParametre MasquerTauxAgence { get { return Get("MASQUER_TX_AGENCE"); } }

        public IParametre MasquerCodeApporteur { get { return Get("MASQUER_COD_APORTEUR"); } }


        /// <summary>
        /// The five ActualiteDematClient properties differ only in the code they pass to Get.
        /// Adding another needs just one more getter with its code; nothing else in this class has
        /// to be registered.
        /// </summary>
        public IParametre ActualiteDematClientUrlDematClientEnQuelquesClics { get { return Get("URL_DEMCLI_QCLI"); } }

        public IParametre ActualiteDematClientUrlModeEmploiDematClient { get { return Get("URL_ME_DEMCLI"); } }

        public IParametre ActualiteDematClientUrlTutoDematClient { get { return Get("URL_TUT_DEMCLI"); } }

        public IParametre ActualiteDematClientUrlTutoVivaContact { get { return Get("URL_TUT_VIVACONT"); } }

        public IParametre ActualiteDematClientUrlVideoDossierElectronique { get { return Get("URL_VID_DOSELEC"); } }


        public IParametre AtoutMaintenanceNeutraliseModeCalculLocassurance { get { return Get("_STOP_NV_ATMAINT"); } }
        public IParametre AutoutMaintenanceDeltaTaux { get { return Get("ATMAINT_DELTA_TX"); } }
        public IParametre AutoutMaintenancePriorisDeltaMontant { get { return Get("ATMAINTPGA_DELTA_MNT"); } }
        public IParametre AutoutMaintenancePriorisDeltaTaux { get { return Get("ATMAINTPGA_DELTA_TX"); } }


        public IParametre DelaiLivraisonImmediateMinimumPourScrivener { get { return Get("LIVSCRIVIM"); } }
        public IParametre DelaiLivraisonProgrammeeMinimumPourScrivener { get { return Get("LIVSCRIVPR"); } }

        public IParametre DepotDocAutoPiloteLoginUri { get { return Get("GU_AUTOLOGIN_PIL_URI"); } }
        public IParametre DepotDocAutoLoginUri { get { return Get("GU_AUTOLOGIN_URI"); } }
        public IParametre DepotDocDauAutoLoginUri { get { return Get("DAU_VIVACONTACT"); } }

        /// <summary>
        /// Maximum and minimum durations come as Auto, Loisir and Moto trios with one code per
        /// variant, so a caller picks the property matching the variant it handles.
        /// </summary>
        public IParametre DureeMaximumPrixAchatAutoSimulation { get { return Get("SIM_PRAD2"); } }
        public IParametre DureeMaximumPrixAchatLoisirSimulation { get { return Get("SIM_PRLD2"); } }
        public IParametre DureeMaximumPrixAchatMotoSimulation { get { return Get("SIM_PRMD2"); } }

        public IParametre DureeMinimumPrixAchatAutoSimulation { get { return Get("SIM_PRAD1"); } }
        public IParametre DureeMinimumPrixAchatLoisirSimulation { get { return Get("SIM_PRLD1"); } }
        public IParametre DureeMinimumPrixAchatMotoSimulation { get { return Get("SIM_PRMD1"); } }

        public IParametre DureeSimulationAuto { get { return Get("SIM_DUREE_AUTO"); } }
        public IParametre DureeSimulationLoisir { get { return Get("SIM_DUREE_LOISIR"); } }
        public IParametre DureeSimulationMoto { get { return Get("SIM_DUREE_MOTO"); } }

        public IParametre DureeValiditeDefautDevis { get { return Get("DUREE_PROP"); } }

        public IParametre EconomiePremierPlafondAmortissementSimulation { get { return Get("SIM_ECPLA1"); } }
        public IParametre EconomieSecondPlafondAmortissementSimulation { get { return Get("SIM_ECPLA2"); } }
        
        public IParametre FournisseurTiersCGACodeParDefautPourLeCompteDUnCanalAcquisition { get { return Get("FOUR_FICTIF"); } }

        public IParametre GestionTransfertTarificationTempsAttenteEntreDeuxVerificationsPreconisationPrete { get { return Get("TIME_TRANA"); } }
        public IParametre GestionTransfertTarificationTempsMaximumAttentePreconisation { get { return Get("MAX_TRANA"); } }
        
        public IParametre KilometrageAnnuelMinimum { get { return Get("MIN_KMAN"); } }
        
        public IParametre MailNotifApporteurEntete { get { return Get("DMT_TETE_NOTIF_AP"); } }
        public IParametre MailNotifApporteurExpediteur { get { return Get("DMT_EXP_NOTIF_AP"); } }
        public IParametre MailNotifApporteurObjet { get { return Get("DMT_OBJ_NOTIF_AP"); } }
        public IParametre MailNotifApporteurPied { get { return Get("DMT_PIED_NOTIF_AP"); } }

        public IParametre ModeTestActivation { get { return Get("MODE_TEST_ACTIF"); } }

        public IParametre MontantCarteGrisePlafond { get { return Get("MAX_CARTE"); } }

        /// <summary>
        /// Returned as raw IParametre; to use one as a number, pass it to GetParametreValue with a
        /// numeric default, which also covers a null parameter.
        /// </summary>
        public IParametre MontantMinimumFinancementAutoSimulation { get { return Get("SIM_VPAL1"); } }
        public IParametre MontantMinimumFinancementLoisirSimulation { get { return Get("SIM_VPLL1"); } }
        public IParametre MontantMinimumFinancementMotoSimulation { get { return Get("SIM_VPML1"); } }

        public IParametre MontantMinimumPrixAchatAutoSimulation { get { return Get("SIM_PRAL1"); } }
        public IParametre MontantMinimumPrixAchatLoisirSimulation { get { return Get("SIM_PRLL1"); } }
        public IParametre MontantMinimumPrixAchatMotoSimulation { get { return Get("SIM_PRML1"); } }

        public IParametre MontantPrimeGvaAutoSimulation { get { return Get("SIM_GVAAP"); } }
        public IParametre MontantPrimeGvaLoisirSimulation { get { return Get("SIM_GVALP"); } }
        public IParametre MontantPrimeGvaMotoSimulation { get { return Get("SIM_GVAMP"); } }

        public IParametre MoteurFinancierControlProgressifSeuilEnAgence { get { return Get("PROG_AG"); } }
        public IParametre MoteurFinancierControlProgressifSeuilEtendu { get { return Get("PROG_AG"); } }
        public IParametre MoteurFinancierControlProgressifSeuilRestreind { get { return Get("PROG_APP"); } }
    
        public IParametre NombreDeCaracteresMinimumPourMotDePasse { get { return Get("MINI_PSW"); } }

        public IParametre OriginesPartenairesADA { get { return Get("ORIGINE_PART_ADA"); } }

        public IParametre PlafondEvenementsRemboursementSimulation { get { return Get("SIM_EVL2"); } }
        public IParametre PlafondFranchiseGvaLoisirSimulation { get { return Get("SIM_GVAFR4"); } }
        public IParametre PlafondFranchiseGvaMotoSimulation { get { return Get("SIM_GVAFR3"); } }
        public IParametre PlafondFranchiseInferieurGvaAutoSimulation { get { return Get("SIM_GVAFR1"); } }
        public IParametre PlafondFranchisePertePecuniereSimulation { get { return Get("SIM_PPFRA"); } }
        public IParametre PlafondFranchiseSuperieurGvaAutoSimulation { get { return Get("SIM_GVAFR2"); } }
        public IParametre PlafondMaxPrixAchatSimulationPP { get { return Get("SIM_PPPLAFDMAX"); } }
        public IParametre PlafondMontantDeterminantFranchiseGvaAutoSimulation { get { return Get("SIM_GVALFR"); } }

        public IParametre PlafondNombreOptionEtAccessoire { get { return Get("MAX_OPT"); } }
    
        public IParametre PlafondScrivener0 { get { return Get("MAX_SCRIV0"); } }
        public IParametre PlafondScrivener1 { get { return Get("MAX_SCRIV1"); } }

        /// <summary>
        /// Au-delà de cette valeur l'application d'un taux d'usure sur un devis est activée.
        /// </summary>
        public IParametre SeuilApplicationTauxUsure { get { return Get("SEUIL_TXU"); } }

        // Plafond taux de majoration en er
        public IParametre TauxMajorationER{ get { return Get("TX_MAJORATION_ER"); } }

        /// <summary>
        /// Au-delà de cette valeur un second taux d'usure sur un devis est appliqué.
        /// </summary>
        public IParametre SeuilApplicationTauxUsure2 { get { return Get("SEUIL2_TXU"); } }

        /// <summary>
        /// Au-delà de cette valeur un troisème taux d'usure sur un devis est appliqué.
        /// </summary>
        public IParametre SeuilApplicationTauxUsure3 { get { return Get("SEUIL3_TXU"); } }
        
        public IParametre SommeMontantEquipementEtOptionPlafond { get { return Get("MAX_OPTEQ"); } }

        public IParametre RectoVersoActivation { get { return Get("START_RECTO_VERSO"); } }

        /// <summary>
        /// These switches come back as raw IParametre; reading one as on or off goes through
        /// GetParametreValueAsBoolean with a default for the null or unrecognised case.
        /// </summary>
        public IParametre StopBaseCYSATIX { get { return Get("STOP_BASE_CYSATIX"); } }
        public IParametre StopBienCYSATIX { get { return Get("STOP_BIEN_CYSATIX"); } }
        public IParametre StopCotationCYSATIX { get { return Get("_STOP_COTATION_CYSATIX"); } }	
        public IParametre StopCotationArgus { get { return Get("_STOP_COTATION_ARGUS"); } }
        public IParametre StopReferenceCYSATIX { get { return Get("_STOP_REFERENCE_CYSATIX"); } }

        public IParametre StopRIB { get { return Get("_STOP_RIB"); } }
        
        /// <summary>
        /// Rate limits in this group follow the same pattern: a getter per code, with conversion
        /// left to GetParametreValue at the call site.
        /// </summary>
        public IParametre TauxMaximumMontantDepotGarantieEnLOA { get { return Get("MAX_LOADG"); } }
        public IParametre TauxMaximumMontantOptionAchatEnLOAEtLLDSansReprise { get { return Get("MAX_LOAOA"); } }
        public IParametre TauxMaximumMontantPremierLoyerSiUsagePriveEnLOAEtLLD { get { return Get("MAX_LO1PRI"); } }
        public IParametre TauxMaximumMontantPremierLoyerSiUsageProfessionnelEnLOAEtLLD { get { return Get("MAX_LO1PRO"); } }

        public IParametre TauxMinimumMontantApportEnLOAEtLLDTousLoyersIdentiques { get { return Get("RG094"); } }
        public IParametre TauxMinimumMontantOptionAchatEnLOAEtLLD { get { return Get("MIN_LOAOA"); } }
        public IParametre TauxMinimumMontantOptionAchatEnLOAEtLLDAvecReprise { get { return Get("MIN_LOAER"); } }

        public IParametre TauxPlafonnementVRAgence { get { return Get("TX_VRAGENCE"); } }

        /// <summary>
        /// Set the paramater with code
        /// </summary>
        public IParametre TauxPlafonnementVRAgenceLA11 { get { return Get("TX_VR_LA11_AGENCE"); } }

        public IParametre TauxPlafonnementVRApporteur { get { return Get("TX_VRAPPORTEUR"); } }

        public IParametre TauxPlafonnementVRArgusAgence { get { return Get("TX_VRARGUSAGENCE"); } }

        public IParametre TauxPlafonnementVRArgusApporteur { get { return Get("TX_VRARGUSAPPORTEUR"); } }

        public IParametre TauxPlafonnementVRTesla { get { return Get("TX_VRTESLA"); } }

        public IParametre TauxPlafonnementVRPorsche { get { return Get("TX_VRPORSCHE"); } }

        public IParametre TauxPlafonnementVRSmart { get { return Get("TX_VR_SMART"); } }

        public IParametre TauxPlafonnementCreditBallon { get { return Get("TX_VRCREBAL"); } }

        /// <summary>
        /// Set the paramater with code
        /// </summary>
        public IParametre TauxPlafonnementValeurRepriseSocieteGestionAda { get { return Get("TX_VR_LA11_ADA"); } }

        /// <summary>
        /// Set the paramater with code
        /// </summary>
        public IParametre TauxPlafonnementValeurRepriseReezocarLA10 { get { return Get("TX_VR_LA10_REEZOCAR"); } }

        /// <summary>
        /// Set the paramater with code
        /// </summary>
        public IParametre TauxPlafonnementValeurRepriseReezocarLA11 { get { return Get("TX_VR_LA11_REEZOCAR"); } }

        /// <summary>
        /// Set the paramater with code
        /// </summary>
        public IParametre TauxPlafonnementValeurRepriseReezocarLA07 { get { return Get("TX_VR_LA07_REEZOCAR"); } }

        /// <summary>
        /// Set the paramater with code
        /// </summary>
        public IParametre TauxPlafonnementValeurRepriseReezocarLA08 { get { return Get("TX_VR_LA08_REEZOCAR"); } }

        /// <summary>
        /// Set the paramater with code
        /// </summary>
        public IParametre TauxPlafonnementValeurRepriseReezocarLLD { get { return Get("TX_VR_LLD_REEZOCAR"); } }

        /// <summary>
        /// The Moto variant is split into a contract maximum and three tranches, each with its own
        /// code, unlike the single Auto and Loisir rates.
        /// </summary>
        public IParametre TauxRemboursementGvaAutoSimulation { get { return Get("SIM_GVAA"); } }
        public IParametre TauxRemboursementGvaLoisirSimulation { get { return Get("SIM_GVAL"); } }
        public IParametre TauxRemboursementGvaMotoMaximumContratSimulation { get { return Get("SIM_GVAM1"); } }
        public IParametre TauxRemboursementGvaMotoPremiereTrancheSimulation { get { return Get("SIM_GVAM2"); } }
        public IParametre TauxRemboursementGvaMotoSecondeTrancheSimulation { get { return Get("SIM_GVAM3"); } }
        public IParametre TauxRemboursementGvaMotoTroisiemeTrancheSimulation { get { return Get("SIM_GVAM4"); } }

        public IParametre TauxRemboursementPertePecunierePremiereTrancheSimulation { get { return Get("SIM_PP12"); } }
        public IParametre TauxRemboursementPertePecuniereSecondeTrancheSimulation { get { return Get("SIM_PP60"); } }
        public IParametre TauxRemboursementPertePecuniereTroisiemeTrancheSimulation { get { return Get("SIM_PP31"); } }

        public IParametre TauxRemiseMaximum { get { return Get("MAX_REMISE"); } }

        /// <summary>
        /// Passes the same code as TauxUsureMontantSeuil1, so both properties return the same
        /// parameter; changing the code in only one of them would make them diverge.
        /// </summary>
        public IParametre TauxUsureMontantInferieurSeuil { get { return Get("VAL1_TXU"); } }
        /// <summary>
        /// Le montant du premier palier de taux d'usure.
        /// </summary>
        public IParametre TauxUsureMontantSeuil1 { get { return Get("VAL1_TXU"); } }
        /// <summary>
        /// Le montant du second palier de taux d'usure.
        /// </summary>
        public IParametre TauxUsureMontantSeuil2 { get { return Get("VAL2_TXU"); } }
        /// <summary>
        /// Le montant du troisième palier de taux d'usure.
        /// </summary>
        public IParametre TauxUsureMontantSeuil3 { get { return Get("VAL3_TXU"); } }
        /// <summary>
        /// Le montant du quatrième palier de taux d'usure.
        /// </summary>
        public IParametre TauxUsureMontantSeuil4 { get { return Get("VAL4_TXU"); } }
        /// <summary>
        /// Shares its code with TauxUsureMontantSeuil2, so both properties return the same
        /// parameter.
        /// </summary>
        public IParametre TauxUsureMontantSuperieurSeuil { get { return Get("VAL2_TXU"); } }

        public IParametre TegSimulationAuto { get { return Get("SIM_TEG_AUTO"); } }
        public IParametre TegSimulationLoisir { get { return Get("SIM_TEG_LOISIR"); } }
        public IParametre TegSimulationMoto { get { return Get("SIM_TEG_MOTO"); } }

        public IParametre TvaBien { get { return Get("BIEN_TX"); } }
        public IParametre TvaLoyer { get { return Get("LOY_TX"); } }

        public IParametre StartADPDUO { get { return Get("START_ADP_DUO"); } }

        public IParametre StartDDA { get { return Get("START_DDA"); } }

        public IParametre StartFraude { get { return Get("START_DPT_FRAUDE"); } }

        public IParametre StartTherefore2018 { get { return Get("START_THE_2018"); } }

        public IParametre PortefeuilleRecentNbJoursCache { get { return Get("NB_J_PORTRECENT"); } }

        /// <summary>
        /// URL of the news document in IS.
        /// </summary>
        public IParametre URLDocumentSecuriteInternet { get { return Get("URI_SECURITEINTERNET"); } }

        public IParametre KilometrageMaximumCompteur { get { return Get("KM_MAX_COMPTEUR"); } }

        public IParametre KilometrageMaximumAnnuel { get { return Get("KM_MAX_ANNUEL"); } }

        public IParametre ActiverVivacontactT4 { get { return Get("ACTIVERVIVACONTACTT4"); } }

        public IParametre ActiveSEPourPPASEtCaution { get { return Get("SE_CAUTION_PPAS_ACTI"); } }

        public IParametre CodeFournisseurSmart { get { return Get("FOUR_SMART"); } }

        #endregion

        #region Constructor
        /// <summary>
        /// Hands both the refresher and the data loader to the base class. The constructor adds no
        /// setup, so all loading behaviour sits in the base container.
        /// </summary>
        public ParametreContainer(RefObjectContainerRefresher refresher, IParametreDataLoader dataLoader)
            : base(refresher, dataLoader)
        {
        }
        #endregion

        #region Special cases
        /// <summary>
        /// Generic read with fallback. S is inferred from defaultValue, so passing 0 asks for an
        /// int and passing false asks for a bool.
        /// </summary>
        public S GetParametreValue<S>(IParametre parametre, S defaultValue)
        {
            // A null parameter yields defaultValue without any conversion. Otherwise the
            // conversion, and any fallback it needs, is left to the parameter's GetValueOrDefault
            // with the same default.
            return parametre != null ? parametre.GetValueOrDefault(defaultValue) : defaultValue;
        }

        public bool GetParametreValueAsBoolean(IParametre parametre, bool defaultValue)
        {
            // A null parameter returns the caller's default before any parsing is attempted.
            if (parametre == null)
            {
                return defaultValue;
            }

            // A null Value becomes empty, surrounding spaces are removed, and the text is
            // upper-cased with invariant rules. For example, " oui " and "Oui" both reach the
            // switch as OUI, whatever the current culture.
            var stringValue = (parametre.Value ?? string.Empty).Trim().ToUpperInvariant();

            bool booleanValue;
            // bool.TryParse handles TRUE and FALSE first; the upper-casing does not hurt because
            // that parse ignores case. An empty string fails here and then ends in the default
            // branch below.
            if (bool.TryParse(stringValue, out booleanValue))
            {
                return booleanValue;
            }

            // French and numeric flags are accepted: OUI, O or 1 give true, and NON, N or 0 give
            // false. Any other text, such as YES or 2, returns defaultValue rather than throwing.
            switch (stringValue)
            {
                case "OUI":
                case "O":
                case "1":
                    return true;

                case "NON":
                case "N":
                case "0":
                    return false;

                default:
                    return defaultValue;
            }
        }

        /// <summary>
        /// Unlike the boolean helper there is no default here. Null stands both for a missing
        /// parameter or value and for a value that fails to parse, and only the parse failure is
        /// logged.
        /// </summary>
        public DateTime? GetParametreValueAsDateTime(IParametre parametre)
        {
            DateTime date;
            if (parametre != null && parametre.Value != null)
            {

                // Exact match against day/month/year hour:minute with invariant culture and no
                // style flags. A value carrying seconds, or with surrounding spaces, fails and is
                // reported, since there is no Trim as in the boolean helper.
                if (!DateTime.TryParseExact(parametre.Value, "dd/MM/yyyy HH:mm", CultureInfo.InvariantCulture,
                                       DateTimeStyles.None, out date))
                {
                    Logger.Error($"Le paramètre {parametre.Code} n'est pas au format dd/MM/yyyy HH:mm");
                    return null;
                }
                // The parsed value has Kind Unspecified, and comparisons with DateTime.Now look
                // only at the clock value, so the stored time behaves as local time.
                return date;
            }
            return null;
        }

        /// <summary>
        /// Dispatches on the runtime type of fonctionnalite. A flag-based feature reads its
        /// activation parameter as a boolean, while a date-based one compares its activation time
        /// to the local clock. Both read the parameter through Get with the feature's
        /// CodeParametreActivation.
        /// </summary>
        public bool EstFonctionnaliteActive(Fonctionnalite fonctionnalite)
        {
            if (fonctionnalite == null)
            {
                // A null feature is treated as a caller error and throws, rather than being
                // reported as inactive.
                throw new ArgumentNullException("fonctionnalite");
            }
            else if (fonctionnalite is FonctionnaliteActiveeParBooleen)
            {
                // The default is false, so a null parameter or an unrecognised value such as MAYBE
                // leaves the feature off.
                return GetParametreValueAsBoolean(Get(fonctionnalite.CodeParametreActivation), false);
            }
            else if (fonctionnalite is FonctionnaliteActiveeParDate)
            {
                var dateHeure = GetParametreValueAsDateTime(Get(fonctionnalite.CodeParametreActivation));
                // Active once the parsed time is at or before DateTime.Now; a missing or malformed
                // date gives null and therefore inactive. Each call rereads the parameter and the
                // clock, so a time set an hour ahead flips the result to true on its own once that
                // hour passes.
                return dateHeure.HasValue && dateHeure.Value <= DateTime.Now;
            }
            else
            {
                // Any other Fonctionnalite subtype throws NotSupportedException naming its type,
                // so a new subtype needs its own branch here.
                throw new NotSupportedException(string.Format("Le type de fonctionnalité {0} n'est pas géré", fonctionnalite.GetType()));
            }
        }

        /// <summary>
        /// Applies the same rule as the date branch above, but against a caller-supplied instant
        /// instead of DateTime.Now. Only date-based features are accepted, as the parameter type
        /// enforces.
        /// </summary>
        public bool EstFonctionnaliteActive(FonctionnaliteActiveeParDate fonctionnalite, DateTime date)
        {
            if (fonctionnalite == null)
            {
                throw new ArgumentNullException("fonctionnalite");
            }
            else
            {
                var dateHeure = GetParametreValueAsDateTime(Get(fonctionnalite.CodeParametreActivation));
                // An activation time exactly equal to date counts as active. A missing or
                // unparsable value returns false whatever date is passed.
                return dateHeure.HasValue && dateHeure.Value <= date;
            }
        }

        #endregion

    }
}
