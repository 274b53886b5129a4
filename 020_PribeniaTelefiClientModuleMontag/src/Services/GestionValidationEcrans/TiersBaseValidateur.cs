/*
 * Validates the tiers attached to a request before a screen is accepted, as a base that concrete
 * screen validators extend. A subclass picks the tiers, its reference data and a label for the log
 * lines, and two abstract flags say which of two rule sets apply. EstEcranValide runs the first
 * set and then the second, and stops at the first failure. Each rule this class rejects writes one
 * error line to the montage-dossier logger, with the label in place of {0}, and returns false, so
 * one call logs at most one reason from this class. Reference lookups go through
 * ReferentielRepository, and the address, SIREN and birthplace rules go to the shared
 * TiersValidateurCommun.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Pribenia.Telefi.Bo.Application;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.MontageDossier.Services.GestionValidationEcrans
{
    /// <summary>
    /// Base validore écran avec tiers
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "S107:MethodsShouldNotHaveTooManyParameters", Justification = "Suffisament explicite")]
    public abstract class TiersBaseValidateur : EcranBaseValidateur
    {
        /// <summary>
        /// Shared validator for the address, professional address, SIREN and birthplace rules. The
        /// constructor rejects null, so the rule methods call it without a further check.
        /// </summary>
        protected readonly TiersValidateurCommun TiersValidateurCommun;
        /// <summary>
        /// Clock used only as a fallback date for the beneficial-owners feature switch, when the
        /// request's tariff has no creation date. It is read only on that path.
        /// </summary>
        protected readonly IApplicationDateTime ApplicationDateTime;

        /// <summary>
        /// When true, EstEcranValide runs the identity, contact and registration rules of
        /// EstEcranValideTiersPartie1.
        /// </summary>
        protected abstract bool GereTiersPartie1 { get; }
        /// <summary>
        /// When true, EstEcranValide runs the EstEcranValideTiersPartie2 rules (company manager,
        /// birth, family, housing and work data), once part 1 has passed or been skipped.
        /// </summary>
        protected abstract bool GereTiersPartie2 { get; }

        /// <summary>
        /// Supplies what both rule sets check: the tiers, its reference data and the label
        /// substituted into the log messages. The tiers may be null; each part then logs '{0} :
        /// null' and rejects it. Called once per validation, and both parts share its results.
        /// </summary>
        protected abstract void ExtractTiersEtReferentielTiers(IDemande demande, out ITiers tiers, out IReferentielTiers referentielTiers, out string tiersLogString);

        /// <summary>
        /// Passes the repository and logger to EcranBaseValidateur; the rules here use them as
        /// ReferentielRepository and ServiceLoggerMetier. Only tiersValidateurCommun is checked for
        /// null, with an ArgumentNullException.
        /// </summary>
        protected TiersBaseValidateur(IReferentielRepository referentielRepository,
                                      IServiceLoggerMetier serviceLoggerMetier,
                                      TiersValidateurCommun tiersValidateurCommun,
                                      IApplicationDateTime applicationDateTime)
            : base(referentielRepository, serviceLoggerMetier)
        {
            if (tiersValidateurCommun == null)
                throw new ArgumentNullException(nameof(tiersValidateurCommun));

            TiersValidateurCommun = tiersValidateurCommun;
            ApplicationDateTime = applicationDateTime;
        }

        /// <summary>
        /// Sealed to return true, so every subclass is reported as a tiers screen validator
        /// whatever tiers it extracts.
        /// </summary>
        public sealed override bool EstEcranValidateurTypePourTiers()
        {
            return true;
        }

        /// <summary>
        /// Extracts once and hands the same tiers and label to both parts. Part 1 runs before part
        /// 2, and a failure returns at once, so a tiers failing both parts logs only the part-1
        /// reason. With both flags false, nothing is checked and the screen is valid.
        /// </summary>
        protected sealed override bool EstEcranValide(IDemande demande)
        {
            ExtractTiersEtReferentielTiers(demande, out var tiers, out var referentielTiers, out var tiersLogString);

            if (GereTiersPartie1)
            {
                if (!EstEcranValideTiersPartie1(demande, tiers, referentielTiers, tiersLogString))
                    return false;
            }

            if (GereTiersPartie2)
            {
                if (!EstEcranValideTiersPartie2(demande, tiers, referentielTiers, tiersLogString))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Identity and contact rules, run in a fixed order and returning false at the first
        /// failure. The order is: existence and contract type, address, contact details, then a
        /// company or person block chosen by tiers type, then registration and fiscal rules that
        /// span both blocks. demande is read only for the user's temporary-SIREN right and for the
        /// SIREN check.
        /// </summary>
        private bool EstEcranValideTiersPartie1(IDemande demande,
                                                ITiers tiers,
                                                IReferentielTiers referentielTiers,
                                                string tiersLogString)
        {
            // Both parts repeat this null test and the contract-type test, so each part stands
            // alone when only one flag is set.
            if (tiers == null)
            {
                ServiceLoggerMetier.LoggerMontageDossier.ErrorFormat("{0} : null", tiersLogString);
                return false;
            }

            // Must come before every later read of TypeContractant.CodeTypeTiers or
            // CodeTypeSousTiers, which dereference it. The type must be present and a known code.
            if (tiers.TypeContractant is null || !ReferentielRepository.TypesContractant.ContainsCode(tiers.TypeContractant.Code))
            {
                ServiceLoggerMetier.LoggerMontageDossier.ErrorFormat("{0}.typeContractant : vide ou inconnu",
                                                                     tiersLogString);
                return false;
            }

            // The address rules live in TiersValidateurCommun; its result alone decides here, and
            // this class logs only a generic 'invalide'.
            if (!TiersValidateurCommun.EstAdresseValide(tiers.Adresse))
            {
                ServiceLoggerMetier.LoggerMontageDossier.ErrorFormat("{0}.adresse : invalide", tiersLogString);
                return false;
            }

            // Mail and mobile are required only for the contractant and co-contractant roles.
            // EstPortableEtMailValide logs its own message, so nothing is logged here.
            if (!EstPortableEtMailValide(tiers,
                                        tiersLogString))
            {
                return false;
            }

            // Company branch versus person branch: the tiers-type code carried by the contract
            // type decides which identity fields are required.
            if (ReferentielRepository.TypesTiers.EstEntreprise(tiers.TypeContractant.CodeTypeTiers))
            {
                // A company tiers is accepted only in the contractant role. A company in any other
                // role fails here with the 'entreprise' message, before its name is looked at.
                if (!ReferentielRepository.RolesTiers.EstContractant(tiers.RoleTiers))
                {
                    ServiceLoggerMetier.LoggerMontageDossier.ErrorFormat("{0}.typeContractant : entreprise",
                                                                         tiersLogString);
                    return false;
                }

                if (string.IsNullOrEmpty(tiers.RaisonSociale))
                {
                    ServiceLoggerMetier.LoggerMontageDossier.ErrorFormat("[Entreprise]{0}.raisonSociale : vide",
                                                                         tiersLogString);
                    return false;
                }

                // The legal form must be set, belong to the same sub-type as the contract type,
                // and be a known code. For example, a known legal form of another sub-type still
                // fails this test.
                if (tiers.FormeJuridique is null ||
                    tiers.FormeJuridique.CodeSousTypeTiers != tiers.TypeContractant.CodeTypeSousTiers ||
                    !ReferentielRepository.FormeJuridiques.ContainsCode(tiers.FormeJuridique.Code))
                {
                    ServiceLoggerMetier.LoggerMontageDossier.ErrorFormat("[Entreprise]{0}.formeJuridique : vide ou inconnu",
                                                                         tiersLogString);
                    return false;
                }

                // In the company branch the registration country is required whatever the role.
                // The PPNS version further down exempts caution roles.
                if (tiers.PaysImmatriculation is null ||
                    !ReferentielRepository.Pays.ContainsCode(tiers.PaysImmatriculation.Code))
                {
                    ServiceLoggerMetier.LoggerMontageDossier.ErrorFormat("[Entreprise]{0}.PaysImmatriculation : vide ou inconnu",
                                                                         tiersLogString);
                    return false;
                }
            }
            else
            {
                // Civility is tested for null here, before EstMadame reads it below.
                if (tiers.Civilite is null ||
                    !ReferentielRepository.Civilites.ContainsCode(tiers.Civilite.Code))
                {
                    ServiceLoggerMetier.LoggerMontageDossier.ErrorFormat("{0}.civilite : vide ou inconnu",
                                                                         tiersLogString);
                    return false;
                }

                if (string.IsNullOrEmpty(tiers.Prenom) ||
                    string.IsNullOrEmpty(tiers.Nom))
                {
                    ServiceLoggerMetier.LoggerMontageDossier.ErrorFormat("{0}.nom ou {0}.prenom : vide",
                                                                         tiersLogString);
                    return false;
                }

                // The maiden name is required only when the civility is Madame; other civilities
                // pass with it empty.
                if (ReferentielRepository.Civilites.EstMadame(tiers.Civilite) &&
                    string.IsNullOrEmpty(tiers.NomJeuneFille))
                {
                    ServiceLoggerMetier.LoggerMontageDossier.ErrorFormat("{0}.nomJeuneFille : vide (civilite MME)",
                                                                         tiersLogString);
                    return false;
                }
            }

            // Applies to PPNS and company types alike: both need a known APE code and a valid
            // SIREN. A particulier skips this block.
            if (ReferentielRepository.TypesTiers.EstPersonnePhysiqueNonSalarie(tiers.TypeContractant.CodeTypeTiers) ||
                ReferentielRepository.TypesTiers.EstEntreprise(tiers.TypeContractant.CodeTypeTiers))
            {
                if (tiers.CodeApe is null ||
                    !ReferentielRepository.CodesAPE.ContainsCode(tiers.CodeApe.Code))
                {
                    ServiceLoggerMetier.LoggerMontageDossier.ErrorFormat("[PM / PPNS]{0}.codeAPE : vide ou invalide"
                                                                       , tiersLogString);
                    return false;
                }

                // Passes whether the user may enter a temporary SIREN, together with the request,
                // so the shared validator decides validity per user and per request.
                if (!TiersValidateurCommun.EstSirenValide(tiers.SIRENCode,
                                                          tiers.SIRENComplement,
                                                          demande.Utilisateur.PeutSaisirSirenTemporaire(),
                                                          demande))
                {
                    ServiceLoggerMetier.LoggerMontageDossier.ErrorFormat("[PPNS et Entreprise]{0}.SIREN : invalide", tiersLogString);
                    return false;
                }
            }

            // The fiscal residence country is read from the address that already passed
            // EstAdresseValide. A particulier in a caution role is exempt; for example, a caution
            // particulier with no fiscal country still passes.
            if (ReferentielRepository.TypesTiers.EstParticulier(tiers.TypeContractant.CodeTypeTiers) &&
                !ReferentielRepository.RolesTiers.EstCaution(tiers.RoleTiers))
            {
                if (tiers.Adresse.PaysResidenceFiscale is null ||
                    !ReferentielRepository.Pays.ContainsCode(tiers.Adresse.PaysResidenceFiscale.Code))
                {
                    ServiceLoggerMetier.LoggerMontageDossier.ErrorFormat("[Adresse].PaysResidenceFiscale.Code : vide ou invalide", tiersLogString);
                    return false;
                }
            }

            // A PPNS tiers that is not a caution needs a known registration country. Company tiers
            // met this test in their own branch, and particulier tiers never do.
            if (ReferentielRepository.TypesTiers.EstPersonnePhysiqueNonSalarie(tiers.TypeContractant.CodeTypeTiers) &&
                !ReferentielRepository.RolesTiers.EstCaution(tiers.RoleTiers))
            {
                if (tiers.PaysImmatriculation is null ||
                    !ReferentielRepository.Pays.ContainsCode(tiers.PaysImmatriculation.Code))
                {
                    ServiceLoggerMetier.LoggerMontageDossier.ErrorFormat("[PPNS]{0}.PaysImmatriculation : vide ou inconnu",
                                                                         tiersLogString);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Second rule set, with its own null and contract-type guard. Companies get manager,
        /// registration, workforce, capital and beneficial-owner rules. Every other type gets
        /// birth, nationality, family, housing and work rules, and PPNS also needs a valid SIREN.
        /// Identity fields from part 1 (company name, legal form, civility of the tiers) are not
        /// tested again here.
        /// </summary>
        private bool EstEcranValideTiersPartie2(IDemande demande,
                                                ITiers tiers,
                                                IReferentielTiers referentielTiers,
                                                string tiersLogString)
        {
            if (tiers == null)
            {
                ServiceLoggerMetier.LoggerMontageDossier.ErrorFormat("{0} : null", tiersLogString);
                return false;
            }

            if (tiers.TypeContractant is null || !ReferentielRepository.TypesContractant.ContainsCode(tiers.TypeContractant.Code))
            {
                ServiceLoggerMetier.LoggerMontageDossier.ErrorFormat("{0}.typeContractant : vide ou inconnu",
                                                                     tiersLogString);
                return false;
            }

            // In the company branch, the company's registration data is checked, and the request's
            // co-contractant is checked as the company's manager (dirigeant in the log messages).
            if (ReferentielRepository.TypesTiers.EstEntreprise(tiers.TypeContractant.CodeTypeTiers))
            {
                if (!ReferentielRepository.RolesTiers.EstContractant(tiers.RoleTiers))
                {
                    ServiceLoggerMetier.LoggerMontageDossier.ErrorFormat("{0}.typeContractant : entreprise",
                                                                         tiersLogString);
                    return false;
                }

                // The manager comes from the request, not from the tiers. A company screen fails
                // whenever the request has no co-contractant.
                var coContractant = demande.CoContractant;
                if (coContractant is null)
                {
                    ServiceLoggerMetier.LoggerMontageDossier.Error("[Contractant Entreprise]dirigeant : null");
                    return false;
                }

                // The manager's civility, names and maiden name follow the same rules as a person
                // tiers in part 1, with fixed messages that carry no label.
                if (coContractant.Civilite is null ||
                    !ReferentielRepository.Civilites.ContainsCode(coContractant.Civilite.Code))
                {
                    ServiceLoggerMetier.LoggerMontageDossier.Error("[Contractant Entreprise]dirigeant.civilite : vide ou inconnu");
                    return false;
                }

                if (string.IsNullOrEmpty(coContractant.Prenom) ||
                    string.IsNullOrEmpty(coContractant.Nom))
                {
                    ServiceLoggerMetier.LoggerMontageDossier.Error("[Contractant Entreprise]dirigeant.nom OU dirigeant.prenom : vide");
                    return false;
                }

                if (ReferentielRepository.Civilites.EstMadame(coContractant.Civilite) &&
                    string.IsNullOrEmpty(coContractant.NomJeuneFille))
                {
                    ServiceLoggerMetier.LoggerMontageDossier.Error("[Contractant Entreprise]dirigeant.nomDeJeuneFille : vide (civilite MME)");
                    return false;
                }

                // The birth date is tested before AgeEnAnnee, in the same order as in the person
                // branch below.
                if (!coContractant.DateNaissance.HasValue)
                {
                    ServiceLoggerMetier.LoggerMontageDossier.Error("[Contractant Entreprise]dirigeant.dateNaissance : vide");
                    return false;
                }

                // The bound includes 18: a manager aged 17 fails and one aged 18 passes.
                if (coContractant.AgeEnAnnee < 18)
                {
                    ServiceLoggerMetier.LoggerMontageDossier.Error("[Contractant Entreprise]dirigeant.age < 18 ans");
                    return false;
                }

                if (!TiersValidateurCommun.EstLieuNaissanceValide(coContractant.LieuNaissance))
                {
                    ServiceLoggerMetier.LoggerMontageDossier.Error("[Contractant Entreprise]dirigeant.lieuNaissance : invalide");
                    return false;
                }

                // Same SIREN call and arguments as in part 1, so a subclass that runs only part 2
                // still checks the company SIREN.
                if (!TiersValidateurCommun.EstSirenValide(tiers.SIRENCode,
                                                          tiers.SIRENComplement,
                                                          demande.Utilisateur.PeutSaisirSirenTemporaire(),
                                                          demande))
                {
                    ServiceLoggerMetier.LoggerMontageDossier.ErrorFormat("[PM / PPNS]{0}.siren : vide ou invalide",
                                                                         tiersLogString);
                    return false;
                }

                // Required for every company tiers here; in the person branch the same check comes
                // after all the personal fields.
                if (!TiersValidateurCommun.EstAdresseProfessionnelleValide(tiers.AdresseProfessionnelle))
                {
                    ServiceLoggerMetier.LoggerMontageDossier.ErrorFormat("{0}.adresseProfessionnelle : invalide (CTR avec employeur obligatoire & particulier)",
                                                                         tiersLogString);
                    return false;
                }

                // A missing count and zero both fail: null fails HasValue and 0 fails <= 0, while
                // 1 passes.
                if (!tiers.NbEmploye.HasValue || tiers.NbEmploye <= 0)
                {
                    ServiceLoggerMetier.LoggerMontageDossier.ErrorFormat("[Entreprise]{0}.nbEmployees: vide ou < 0",
                                                                         tiersLogString);
                    return false;
                }

                // The RCS city must be set and known. The creation date and capital below only
                // need to be present; their values are not range-tested.
                if (tiers.VilleRCS is null ||
                    !ReferentielRepository.VillesRCS.ContainsCode(tiers.VilleRCS.Code))
                {
                    ServiceLoggerMetier.LoggerMontageDossier.ErrorFormat("[Entreprise]{0}.villeRCS: vide ou inconnue",
                                                                         tiersLogString);
                    return false;
                }

                if (!tiers.DateCreationEntreprise.HasValue)
                {
                    ServiceLoggerMetier.LoggerMontageDossier.ErrorFormat("[Entreprise]{0}.dateCreationEntreprise : vide",
                                                                         tiersLogString);
                    return false;
                }

                if (!tiers.MontantCapital.HasValue)
                {
                    ServiceLoggerMetier.LoggerMontageDossier.ErrorFormat("[Entreprise]{0}.montantCapital: vide",
                                                                         tiersLogString);
                    return false;
                }

                // Beneficial owners are checked only when all of these hold, in order: the tiers
                // is an IContractant; the feature is active at the tariff creation date, or at the
                // current clock time when that date is empty; the sub-type is a private company;
                // and the request status is not transferred to agency or beyond. Short-circuit
                // evaluation means the clock is read only for an IContractant, and the owner zone
                // only when all the other conditions hold. The failure is logged inside the owner
                // checks.
                if (tiers is IContractant contractant &&
                    ReferentielRepository.ParametreContainer.EstFonctionnaliteActive(FonctionnaliteActiveeParDate.SaisieBeneficiairesEffectifs,
                                                                                     demande.Tarif.DateCreation ?? ApplicationDateTime.Now) &&
                    ReferentielRepository.SousTypesTiers.EstEntreprisePrivee(tiers.TypeContractant.CodeTypeSousTiers) &&
                    !ReferentielRepository.Statuts.EstTransfereEnAgenceOuPlus(demande.Statut) &&
                    !EstZoneBeneficiairesEffectifsValide(contractant,
                                                        tiersLogString))
                {
                    return false;
                }
            }
            else
            {
                // Person branch: a PPNS also needs a valid SIREN here, while a particulier skips
                // straight to the birth date.
                if (ReferentielRepository.TypesTiers.EstPersonnePhysiqueNonSalarie(tiers.TypeContractant.CodeTypeTiers))
                {
                    if (!TiersValidateurCommun.EstSirenValide(tiers.SIRENCode,
                                                              tiers.SIRENComplement,
                                                              demande.Utilisateur.PeutSaisirSirenTemporaire(),
                                                              demande))
                    {
                        ServiceLoggerMetier.LoggerMontageDossier.ErrorFormat("[PM / PPNS]{0}.siren : vide ou invalide",
                                                                             tiersLogString);
                        return false;
                    }
                }

                // The age check below relies on a birth date being present, so this test must stay
                // first.
                if (!tiers.DateNaissance.HasValue)
                {
                    ServiceLoggerMetier.LoggerMontageDossier.ErrorFormat("[PPNS et PP]{0}.dateNaissance : vide",
                                                                         tiersLogString);
                    return false;
                }

                // Same bound as for the manager: an age of 17 fails and 18 passes.
                if (tiers.AgeEnAnnee < 18)
                {
                    ServiceLoggerMetier.LoggerMontageDossier.ErrorFormat("[PPNS et PP]{0}.age < 18 ans", tiersLogString);
                    return false;
                }

                if (!TiersValidateurCommun.EstLieuNaissanceValide(tiers.LieuNaissance))
                {
                    ServiceLoggerMetier.LoggerMontageDossier.ErrorFormat("[PPNS et PP]{0}.lieuNaissance : invalide",
                                                                         tiersLogString);
                    return false;
                }

                // Each reference field from here down to the work sector must be present and a
                // known code. The first missing or unknown one is the only one logged.
                if (tiers.PaysNationalite is null || !ReferentielRepository.Pays.ContainsCode(tiers.PaysNationalite.Code))
                {
                    ServiceLoggerMetier.LoggerMontageDossier.ErrorFormat("[PPNS et PP]{0}.paysNationalite : vide ou inconnu",
                                                                         tiersLogString);
                    return false;
                }

                if (tiers.SituationFamiliale is null
                    || !ReferentielRepository.SituationFamiliales.ContainsCode(tiers.SituationFamiliale.Code))
                {
                    ServiceLoggerMetier.LoggerMontageDossier.ErrorFormat("[PPNS et PP]{0}.situationFamiliale : vide ou inconnue",
                                                                         tiersLogString);
                    return false;
                }

                if (tiers.SituationImmobiliere is null ||
                    !ReferentielRepository.SituationImmobilieres.ContainsCode(tiers.SituationImmobiliere.Code))
                {
                    ServiceLoggerMetier.LoggerMontageDossier.ErrorFormat("[PPNS et PP]{0}.situationImmobiliere : vide ou inconnue",
                                                                         tiersLogString);
                    return false;
                }

                // Only the presence of this date is required; it is not compared with any other
                // date.
                if (!tiers.DateSituationImmobiliere.HasValue)
                {
                    ServiceLoggerMetier.LoggerMontageDossier.ErrorFormat("[PPNS et PP]{0}.dateSituationImmobiliere : vide", tiersLogString);
                    return false;
                }

                if (tiers.ContratTravail is null ||
                    !ReferentielRepository.ContratTravails.ContainsCode(tiers.ContratTravail.Code))
                {
                    ServiceLoggerMetier.LoggerMontageDossier.ErrorFormat("[PPNS et PP]{0}.contratTravail : vide ou inconnu",
                                                                         tiersLogString);
                    return false;
                }

                if (tiers.Profession is null ||
                    !ReferentielRepository.Professions.ContainsCode(tiers.Profession.Code))
                {
                    ServiceLoggerMetier.LoggerMontageDossier.ErrorFormat("[PPNS et PP]{0}.profession : vide ou inconnue",
                                                                         tiersLogString);
                    return false;
                }

                if (tiers.SecteurActivite is null ||
                    !ReferentielRepository.SecteursActivite.ContainsCode(tiers.SecteurActivite.Code))
                {
                    ServiceLoggerMetier.LoggerMontageDossier.ErrorFormat("[PPNS et PP]{0}.secteurActivite : vide ou inconnu",
                                                                         tiersLogString);
                    return false;
                }

                // As with the housing date, only presence is tested, not order against the birth
                // date.
                if (!tiers.DateDebutSituationPro.HasValue)
                {
                    ServiceLoggerMetier.LoggerMontageDossier.ErrorFormat("[PPNS et PP]{0}.dateDebutSituationProfessionnelle : vide", tiersLogString);
                    return false;
                }

                // The employer name is needed only when the work contract requires an employer and
                // the tiers is a particulier, so a PPNS with such a contract passes without it.
                // ContratTravail was confirmed present and known above.
                if (ReferentielRepository.ContratTravails.EstContratTravailAvecEmployeurObligatoire(tiers.ContratTravail) &&
                    ReferentielRepository.TypesTiers.EstParticulier(tiers.TypeContractant.CodeTypeTiers) &&
                    string.IsNullOrEmpty(tiers.RaisonSocialeEmployeur))
                {
                    ServiceLoggerMetier.LoggerMontageDossier.ErrorFormat("[PP]{0}.raisonSocialeEmployeur : vide", tiersLogString);
                    return false;
                }

                // Every person tiers reaches this check last, after all the personal and work
                // fields have passed.
                if (!TiersValidateurCommun.EstAdresseProfessionnelleValide(tiers.AdresseProfessionnelle))
                {
                    ServiceLoggerMetier.LoggerMontageDossier.ErrorFormat("{0}.adresseProfessionnelle : invalide", tiersLogString);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Picks the beneficial-owner form from the declared type and hands it to its checker.
        /// Returns true when the contractant is null or its contract type is not a private company,
        /// so nothing is required for those.
        /// </summary>
        private bool EstZoneBeneficiairesEffectifsValide(IContractant contractant,
                                                         string tiersLogString)
        {
            if (contractant is null ||
                !ReferentielRepository.TypesContractant.EstEntreprisePrivee(contractant.TypeContractant))
            {
                // Pas de zone bénéficiaires effectifs pour ce type de contractant
                return true;
            }

            // The declared type is required. An unset type fails before any owner list or entity
            // is read.
            if (!contractant.BeneficiairesEffectifs.Type.HasValue)
            {
                ServiceLoggerMetier.LoggerMontageDossier.ErrorFormat("[Entreprise]{0}.BeneficiairesEffectifs.Type: vide",
                                                                     tiersLogString);
                return false;
            }

            // Each declared type has its own checker, and the other form's data is ignored. For
            // example, a PersonneMorale type never reads the natural-person list.
            if (contractant.BeneficiairesEffectifs.Type == TypeBeneficiairesEffectifs.PersonnesPhysiques)
            {
                return EstZoneBeneficiairesEffectifsPersonnesPhysiquesValide(contractant.BeneficiairesEffectifs
                                                                                        .BeneficiairesEffectifsPersonnesPhysiques,
                                                                             tiersLogString);
            }

            if (contractant.BeneficiairesEffectifs.Type == TypeBeneficiairesEffectifs.PersonneMorale)
            {
                return EstZoneBeneficiairesEffectifsPersonneMoraleValide(contractant.BeneficiairesEffectifs
                                                                                    .BeneficiaireEffectifPersonneMorale,
                                                                         tiersLogString);
            }

            // Cas normalement impossible, mais on ne sait jamais...
            return true;
        }

        /// <summary>
        /// Requires at least one natural-person owner and, for each owner in list order, a name, a
        /// first name and a holding percentage. Only the presence of the percentage is tested, not
        /// its range or the total. The logged index comes from the owner's own Index property, not
        /// the loop position, and the first incomplete owner ends the check.
        /// </summary>
        private bool EstZoneBeneficiairesEffectifsPersonnesPhysiquesValide(List<IBeneficiaireEffectifPersonnePhysique> beneficiairesEffectifsPersonnesPhysiques,
                                                                           string tiersLogString)
        {
            // An empty list fails with its own message, before any owner is examined.
            if (beneficiairesEffectifsPersonnesPhysiques.Count == 0)
            {
                ServiceLoggerMetier.LoggerMontageDossier.ErrorFormat("[Entreprise]{0}.BeneficiairesEffectifs.BeneficiairesEffectifsPersonnesPhysiques: vide",
                                                                     tiersLogString);
                return false;
            }

            foreach (var beneficiaireEffectifPersonnePhysique in beneficiairesEffectifsPersonnesPhysiques)
            {
                if (string.IsNullOrEmpty(beneficiaireEffectifPersonnePhysique.Nom))
                {
                    ServiceLoggerMetier.LoggerMontageDossier.ErrorFormat("[Entreprise]{0}.BeneficiairesEffectifs.BeneficiairesEffectifsPersonnesPhysiques[{1}].Nom: vide",
                                                                         tiersLogString, beneficiaireEffectifPersonnePhysique.Index);
                    return false;
                }
                if (string.IsNullOrEmpty(beneficiaireEffectifPersonnePhysique.Prenom))
                {
                    ServiceLoggerMetier.LoggerMontageDossier.ErrorFormat("[Entreprise]{0}.BeneficiairesEffectifs.BeneficiairesEffectifsPersonnesPhysiques[{1}].Prenom: vide",
                                                                         tiersLogString, beneficiaireEffectifPersonnePhysique.Index);
                    return false;
                }
                if (!beneficiaireEffectifPersonnePhysique.PourcentageDetention.HasValue)
                {
                    ServiceLoggerMetier.LoggerMontageDossier.ErrorFormat("[Entreprise]{0}.BeneficiairesEffectifs.BeneficiairesEffectifsPersonnesPhysiques[{1}].PourcentageDetention: vide",
                                                                         tiersLogString, beneficiaireEffectifPersonnePhysique.Index);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Requires a company name and a SIREN for the owning legal entity. Only their presence is
        /// tested; this SIREN is not passed to TiersValidateurCommun.EstSirenValide as the tiers'
        /// own SIREN is.
        /// </summary>
        private bool EstZoneBeneficiairesEffectifsPersonneMoraleValide(IBeneficiaireEffectifPersonneMorale beneficiaireEffectifPersonneMorale,
                                                                       string tiersLogString)
        {
            // La présence de la fonction 'IBeneficiaireEffectifPersonneMorale.Init' n'étant pas certaine au moment du contrôle,
            // ces cas sont traités ici plutôt que dans la validation du modèle : ex. à l'initialisation d'un nouveau tiers.
            if (string.IsNullOrEmpty(beneficiaireEffectifPersonneMorale.RaisonSociale))
            {
                ServiceLoggerMetier.LoggerMontageDossier.ErrorFormat("[Entreprise]{0}.BeneficiairesEffectifs.BeneficiaireEffectifPersonneMorale.RaisonSociale: vide",
                                                                     tiersLogString);
                return false;
            }
            if (string.IsNullOrEmpty(beneficiaireEffectifPersonneMorale.Siren))
            {
                ServiceLoggerMetier.LoggerMontageDossier.ErrorFormat("[Entreprise]{0}.BeneficiairesEffectifs.BeneficiaireEffectifPersonneMorale.Siren: vide",
                                                                     tiersLogString);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The contractant and co-contractant roles need both an e-mail address and a mobile
        /// number; any other role passes without either. The e-mail is tested first, so a tiers
        /// missing both logs only the e-mail message.
        /// </summary>
        private bool EstPortableEtMailValide(ITiers tiers,
                                             string tiersLogString)
        {
            if (ReferentielRepository.RolesTiers.EstContractant(tiers.RoleTiers) ||
               ReferentielRepository.RolesTiers.EstCoContractant(tiers.RoleTiers))
            {
                if (tiers.AdresseEmail.IsNullOrEmpty())
                {
                    ServiceLoggerMetier.LoggerMontageDossier.ErrorFormat("[Tiers]{0}.AdresseMail : vide", tiersLogString);
                    return false;
                }

                if (tiers.TelPortable.IsNullOrEmpty())
                {
                    ServiceLoggerMetier.LoggerMontageDossier.ErrorFormat("[Tiers]{0}.TelPortable : vide", tiersLogString);
                    return false;
                }
            }

            return true;
        }
    }
}
