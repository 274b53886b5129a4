/*
 * Declares the container of application parameters: one named accessor per known IParametre, plus
 * typed readers and feature-activation checks. A caller picks a parameter through its accessor and
 * then passes it to GetParametreValue, GetParametreValueAsBoolean or GetParametreValueAsDateTime
 * to read it. Feature checks take a Fonctionnalite, or a FonctionnaliteActiveeParDate together
 * with the date to test, rather than a parameter.
 */
using System;
using Pribenia.Telefi.Bo.Application;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel
{
    public interface IParametreContainer : IRefObjectContainer<string, string, IParametre>
    {
        /// <summary>
        /// Member order in an interface carries no meaning, so the loose grouping by name prefix
        /// can change freely. Any accessor added here must also be implemented by every class that
        /// implements this interface.
        /// </summary>
        IParametre StopFraisTaxeRpuIdeal { get; }
        IParametre ActivationCreditBallon { get; }
        IParametre StopVrAsynchrone { get; }
        IParametre DesactiverTauxUsureUsagePro { get; }
        IParametre ActualiteActivation { get; }
        IParametre MasquerTauxApporteur { get; }
        IParametre MasquerTauxAgence { get; }
        IParametre MasquerCodeApporteur { get; }
        IParametre ActualiteDematClientUrlDematClientEnQuelquesClics { get; }
        IParametre ActualiteDematClientUrlModeEmploiDematClient { get; }
        IParametre ActualiteDematClientUrlTutoDematClient { get; }
        IParametre ActualiteDematClientUrlTutoVivaContact { get; }
        IParametre ActualiteDematClientUrlVideoDossierElectronique { get; }
        IParametre AtoutMaintenanceNeutraliseModeCalculLocassurance { get; }
        IParametre AutoutMaintenanceDeltaTaux { get; }
        IParametre AutoutMaintenancePriorisDeltaMontant { get; }
        IParametre AutoutMaintenancePriorisDeltaTaux { get; }
        /// <summary>
        /// The two Scrivener delay minimums are a pair, one for immediate and one for programmed
        /// delivery. PlafondScrivener0 and PlafondScrivener1 further down share the same name
        /// family.
        /// </summary>
        IParametre DelaiLivraisonImmediateMinimumPourScrivener { get; }
        IParametre DelaiLivraisonProgrammeeMinimumPourScrivener { get; }
        IParametre DepotDocAutoPiloteLoginUri { get; }
        IParametre DepotDocAutoLoginUri { get; }
        IParametre DepotDocDauAutoLoginUri { get; }
        /// <summary>
        /// The Duree, Montant, PrimeGva and Teg simulation parameters come in Auto, Loisir and Moto
        /// triplets. Each member of a triplet is a separate parameter, so changing one leaves the
        /// other two untouched.
        /// </summary>
        IParametre DureeMaximumPrixAchatAutoSimulation { get; }
        IParametre DureeMaximumPrixAchatLoisirSimulation { get; }
        IParametre DureeMaximumPrixAchatMotoSimulation { get; }
        IParametre DureeMinimumPrixAchatAutoSimulation { get; }
        IParametre DureeMinimumPrixAchatLoisirSimulation { get; }
        IParametre DureeMinimumPrixAchatMotoSimulation { get; }
        IParametre DureeSimulationAuto { get; }
        IParametre DureeSimulationLoisir { get; }
        IParametre DureeSimulationMoto { get; }
        IParametre DureeValiditeDefautDevis { get; }
        /// <summary>
        /// The first and second amortisation ceilings are separate accessors rather than one
        /// indexed value.
        /// </summary>
        IParametre EconomiePremierPlafondAmortissementSimulation { get; }
        IParametre EconomieSecondPlafondAmortissementSimulation { get; }
        IParametre FournisseurTiersCGACodeParDefautPourLeCompteDUnCanalAcquisition { get; }
        IParametre GestionTransfertTarificationTempsAttenteEntreDeuxVerificationsPreconisationPrete { get; }
        IParametre GestionTransfertTarificationTempsMaximumAttentePreconisation { get; }
        IParametre KilometrageAnnuelMinimum { get; }
        IParametre MailNotifApporteurEntete { get; }
        IParametre MailNotifApporteurExpediteur { get; }
        IParametre MailNotifApporteurObjet { get; }
        IParametre MailNotifApporteurPied { get; }
        IParametre ModeTestActivation { get; }
        IParametre MontantCarteGrisePlafond { get; }
        IParametre MontantMinimumFinancementAutoSimulation { get; }
        IParametre MontantMinimumFinancementLoisirSimulation { get; }
        IParametre MontantMinimumFinancementMotoSimulation { get; }
        IParametre MontantMinimumPrixAchatAutoSimulation { get; }
        IParametre MontantMinimumPrixAchatLoisirSimulation { get; }
        IParametre MontantMinimumPrixAchatMotoSimulation { get; }
        IParametre MontantPrimeGvaAutoSimulation { get; }
        IParametre MontantPrimeGvaLoisirSimulation { get; }
        IParametre MontantPrimeGvaMotoSimulation { get; }
        /// <summary>
        /// The progressive-control threshold has an Etendu and a Restreind variant, spelled as
        /// shown. Renaming either one breaks every caller that uses it.
        /// </summary>
        IParametre MoteurFinancierControlProgressifSeuilEtendu { get; }
        IParametre MoteurFinancierControlProgressifSeuilRestreind { get; }
        IParametre NombreDeCaracteresMinimumPourMotDePasse { get; }
        IParametre OriginesPartenairesADA { get; }
        IParametre PlafondEvenementsRemboursementSimulation { get; }
        IParametre PlafondFranchiseGvaLoisirSimulation { get; }
        IParametre PlafondFranchiseGvaMotoSimulation { get; }
        /// <summary>
        /// The GVA franchise ceilings for Auto split into lower, upper and determining-amount
        /// entries, while Loisir and Moto each have a single ceiling.
        /// </summary>
        IParametre PlafondFranchiseInferieurGvaAutoSimulation { get; }
        IParametre PlafondFranchisePertePecuniereSimulation { get; }
        IParametre PlafondFranchiseSuperieurGvaAutoSimulation { get; }
        IParametre PlafondMaxPrixAchatSimulationPP { get; }
        IParametre PlafondMontantDeterminantFranchiseGvaAutoSimulation { get; }
        IParametre PlafondNombreOptionEtAccessoire { get; }
        IParametre PlafondScrivener0 { get; }
        IParametre PlafondScrivener1 { get; }
        /// <summary>
        /// SeuilApplicationTauxUsure is separated from its 2 and 3 variants only by declaration
        /// order, which has no effect.
        /// </summary>
        IParametre SeuilApplicationTauxUsure { get; }
        IParametre TauxMajorationER { get; }
        IParametre SeuilApplicationTauxUsure2 { get; }
        IParametre SeuilApplicationTauxUsure3 { get; }
        IParametre SommeMontantEquipementEtOptionPlafond { get; }
        IParametre RectoVersoActivation { get; }
        IParametre StopBaseCYSATIX { get; }
        IParametre StopBienCYSATIX { get; }
        IParametre StopCotationCYSATIX { get; }
        IParametre StopCotationArgus { get; }
        IParametre StopRIB { get; }
        /// <summary>
        /// The LOA and LLD rate limits are split into maximum and minimum entries. There are
        /// separate entries for private and professional use and for cases with or without Reprise.
        /// </summary>
        IParametre TauxMaximumMontantDepotGarantieEnLOA { get; }
        IParametre TauxMaximumMontantOptionAchatEnLOAEtLLDSansReprise { get; }
        IParametre TauxMaximumMontantPremierLoyerSiUsagePriveEnLOAEtLLD { get; }
        IParametre TauxMaximumMontantPremierLoyerSiUsageProfessionnelEnLOAEtLLD { get; }
        IParametre TauxMinimumMontantApportEnLOAEtLLDTousLoyersIdentiques { get; }
        IParametre TauxMinimumMontantOptionAchatEnLOAEtLLD { get; }
        IParametre TauxMinimumMontantOptionAchatEnLOAEtLLDAvecReprise { get; }
        /// <summary>
        /// The TauxPlafonnementVR entries split by channel (Agence, Apporteur, Argus) and by brand.
        /// Each one is a distinct parameter, so a new brand ceiling needs its own accessor here.
        /// </summary>
        IParametre TauxPlafonnementVRAgence { get; }
        IParametre TauxPlafonnementVRAgenceLA11 { get; }
        IParametre TauxPlafonnementVRApporteur { get; }
        IParametre TauxPlafonnementVRArgusAgence { get; }
        IParametre TauxPlafonnementVRArgusApporteur { get; }
        IParametre TauxPlafonnementVRTesla { get; }
        IParametre TauxPlafonnementVRPorsche { get; }
        IParametre TauxPlafonnementVRSmart { get; }
        IParametre TauxPlafonnementCreditBallon { get; }
        /// <summary>
        /// The reprise ceilings have one accessor per case, distinguished by the suffixes LA07,
        /// LA08, LA10, LA11 and LLD.
        /// </summary>
        IParametre TauxPlafonnementValeurRepriseSocieteGestionAda { get; }
        IParametre TauxPlafonnementValeurRepriseReezocarLA10 { get; }
        IParametre TauxPlafonnementValeurRepriseReezocarLA11 { get; }
        IParametre TauxPlafonnementValeurRepriseReezocarLA07 { get; }
        IParametre TauxPlafonnementValeurRepriseReezocarLA08 { get; }
        IParametre TauxPlafonnementValeurRepriseReezocarLLD { get; }
        /// <summary>
        /// The refund rates for Moto and for perte pécuniaire go by first, second and third
        /// tranche. The Moto GVA set also has a contract maximum.
        /// </summary>
        IParametre TauxRemboursementGvaAutoSimulation { get; }
        IParametre TauxRemboursementGvaLoisirSimulation { get; }
        IParametre TauxRemboursementGvaMotoMaximumContratSimulation { get; }
        IParametre TauxRemboursementGvaMotoPremiereTrancheSimulation { get; }
        IParametre TauxRemboursementGvaMotoSecondeTrancheSimulation { get; }
        IParametre TauxRemboursementGvaMotoTroisiemeTrancheSimulation { get; }
        IParametre TauxRemboursementPertePecunierePremiereTrancheSimulation { get; }
        IParametre TauxRemboursementPertePecuniereSecondeTrancheSimulation { get; }
        IParametre TauxRemboursementPertePecuniereTroisiemeTrancheSimulation { get; }
        IParametre TauxRemiseMaximum { get; }
        /// <summary>
        /// The usury rates cover a value below the threshold, four numbered thresholds and a value
        /// above it.
        /// </summary>
        IParametre TauxUsureMontantInferieurSeuil { get; }
        IParametre TauxUsureMontantSeuil1 { get; }
        IParametre TauxUsureMontantSeuil2 { get; }
        IParametre TauxUsureMontantSeuil3 { get; }
        IParametre TauxUsureMontantSeuil4 { get; }
        IParametre TauxUsureMontantSuperieurSeuil { get; }
        IParametre TegSimulationAuto { get; }
        IParametre TegSimulationLoisir { get; }
        IParametre TegSimulationMoto { get; }
        IParametre TvaBien { get; }
        IParametre TvaLoyer { get; }
        IParametre StartADPDUO { get; }
        IParametre StartDDA { get; }
        IParametre StartFraude { get; }
        IParametre StartTherefore2018 { get; }
        IParametre PortefeuilleRecentNbJoursCache { get; }
        IParametre URLDocumentSecuriteInternet { get; }
        IParametre KilometrageMaximumCompteur { get; }
        IParametre KilometrageMaximumAnnuel { get; }
        IParametre ActiverVivacontactT4 { get; }
        IParametre ActiveSEPourPPASEtCaution { get; }
        IParametre CodeFournisseurSmart { get; }
        /// <summary>
        /// Generic reader: the caller chooses the result type S and supplies a fallback of that
        /// same type, so the call site needs no cast.
        /// </summary>
        S GetParametreValue<S>(IParametre parametre, S defaultValue);
        /// <summary>
        /// defaultValue is optional and is false when omitted. A C# optional default is fixed into
        /// each calling assembly at build time, so changing it requires rebuilding the callers.
        /// </summary>
        bool GetParametreValueAsBoolean(IParametre parametre, bool defaultValue = false);
        /// <summary>
        /// There is no fallback argument here. The result is nullable, so each caller has to handle
        /// null before using the date.
        /// </summary>
        Nullable<DateTime> GetParametreValueAsDateTime(IParametre parametre);
        bool EstFonctionnaliteActive(Fonctionnalite fonctionnalite);
        /// <summary>
        /// Takes a FonctionnaliteActiveeParDate together with the date to test it against.
        /// </summary>
        bool EstFonctionnaliteActive(FonctionnaliteActiveeParDate fonctionnalite, DateTime date);
    }
}
