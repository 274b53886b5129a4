/*
 * Builds the list of mandatory-property rules for the guarantor (Caution) of a demande, each rule
 * made by a base-class helper from a lambda naming one property path. GetProprietesObligatoires
 * picks one profile list from the guarantor's third-party type code, but only for an active
 * guarantor, and always appends the Commun list for bank details. Every list is a lazy iterator,
 * so the referentiel lookups and the demande reads in branch tests run only when the caller
 * enumerates the result, against the demande as it is then. Within each list, the rule on a parent
 * object comes before the rules on its children.
 */
using System.Collections.Generic;
using System.Linq;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageReglesMetiers
{
    /// <summary>
    /// Registered with a transient life cycle under IProprieteObligatoireRegleMetier, so each
    /// resolution gets a fresh instance; it keeps no state of its own beyond the repository held by
    /// the base class.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Specified, typeof(IProprieteObligatoireRegleMetier))]
    public class ProprietesObligatoiresCaution : ProprieteObligatoireRegleMetierBase
    {
        /// <summary>
        /// The repository goes to the base class and is read back through ReferentielRepository for
        /// every referentiel test below.
        /// </summary>
        public ProprietesObligatoiresCaution(IReferentielRepository referentielRepository) : base(referentielRepository)
        {
        }

        /// <summary>
        /// Returns the guarantor's profile rules followed by the Commun rules. The type tests run
        /// at call time, but the returned sequence is lazy and is evaluated again on each
        /// enumeration.
        /// </summary>
        public override IEnumerable<IProprieteObligatoire> GetProprietesObligatoires(IDemande demande)
        {
            // Starting from an empty sequence means an inactive guarantor, or a type code matching
            // neither profile, still gets the Commun rules and nothing else.
            IEnumerable<IProprieteObligatoire> proprietesObligatoires = Enumerable.Empty<IProprieteObligatoire>();
            if (demande.Caution.EstActive)
            {
                // The non-salaried test runs before the private-individual test, so a code
                // accepted by the first never reaches the second.
                if (this.ReferentielRepository.TypesTiers.EstPersonnePhysiqueNonSalarie(demande.Caution.TypeContractant.CodeTypeTiers))
                {
                    proprietesObligatoires = this.PourPersonnePhysiqueNonSalariee(demande);
                }
                else if (this.ReferentielRepository.TypesTiers.EstParticulier(demande.Caution.TypeContractant.CodeTypeTiers))
                {
                    proprietesObligatoires = this.PourParticulier(demande);
                }
            }

            // Concat is deferred, so Commun's tariff and parameter checks also wait until
            // enumeration.
            proprietesObligatoires = proprietesObligatoires.Concat(this.Commun(demande));

            return proprietesObligatoires;
        }

        /// <summary>
        /// Rules for a private-individual guarantor: identity, home address, birth, nationality,
        /// family, housing and work situation, income, employer and optional work address, spouse
        /// income, relation type and housing charge. The branch tests read demande.Caution
        /// sub-objects directly rather than through the rule lambdas.
        /// </summary>
        protected IEnumerable<IProprieteObligatoire> PourParticulier(IDemande demande)
        {
            yield return this.NonNull(d => d.Caution.TypeContractant);
            yield return this.NonNullEtNonVide(d => d.Caution.TypeContractant.Code);
            yield return this.NonNull(d => d.Caution.Civilite);
            yield return this.NonNullEtNonVide(d => d.Caution.Civilite.Code);
            yield return this.NonNullEtNonVide(d => d.Caution.Prenom);
            yield return this.NonNullEtNonVide(d => d.Caution.Nom);
            // The maiden-name rule is added only when the civility referentiel recognises the
            // title; otherwise the field is not required.
            if (this.ReferentielRepository.Civilites.EstMadame(demande.Caution.Civilite))
            {
                yield return this.NonNullEtNonVide(d => d.Caution.NomJeuneFille);
            }

            yield return this.NonNull(d => d.Caution.Adresse);
            yield return this.NonNull(d => d.Caution.Adresse.Pays);
            yield return this.NonNullEtNonVide(d => d.Caution.Adresse.Pays.Code);
            // For a French address the city must also be a referentiel entry (Ville and its Code),
            // on top of the typed city and postcode. For any other country only the typed city and
            // postcode are required. This test reads Caution.Adresse.Pays while enumerating, so
            // Adresse must be set by then.
            if (this.ReferentielRepository.Pays.EstFrance(demande.Caution.Adresse.Pays))
            {
                yield return this.NonNull(d => d.Caution.Adresse.Ville);
                yield return this.NonNullEtNonVide(d => d.Caution.Adresse.Ville.Code);
                yield return this.NonNullEtNonVide(d => d.Caution.Adresse.VilleSaisie);
                yield return this.NonNullEtNonVide(d => d.Caution.Adresse.CodePostalSaisi);
            }
            else
            {
                yield return this.NonNullEtNonVide(d => d.Caution.Adresse.VilleSaisie);
                yield return this.NonNullEtNonVide(d => d.Caution.Adresse.CodePostalSaisi);
            }

            yield return this.NonNullEtNonVide(d => d.Caution.Adresse.Adresse1);

            yield return this.NonNull(d => d.Caution.DateNaissance);
            yield return this.NonNull(d => d.Caution.LieuNaissance);
            yield return this.NonNull(d => d.Caution.LieuNaissance.Pays);
            yield return this.NonNullEtNonVide(d => d.Caution.LieuNaissance.Pays.Code);
            // Birthplace city fields are required only for a French birth country. A foreign
            // birthplace needs just the country and its code.
            if (this.ReferentielRepository.Pays.EstFrance(demande.Caution.LieuNaissance.Pays))
            {
                yield return this.NonNull(d => d.Caution.LieuNaissance.Ville);
                yield return this.NonNullEtNonVide(d => d.Caution.LieuNaissance.Ville.Code);
                yield return this.NonNullEtNonVide(d => d.Caution.LieuNaissance.VilleSaisie);
                yield return this.NonNullEtNonVide(d => d.Caution.LieuNaissance.CodePostalSaisi);
            }

            yield return this.NonNull(d => d.Caution.PaysNationalite);
            yield return this.NonNullEtNonVide(d => d.Caution.PaysNationalite.Code);

            yield return this.NonNull(d => d.Caution.SituationFamiliale);
            yield return this.NonNullEtNonVide(d => d.Caution.SituationFamiliale.Code);

            yield return this.NonNull(d => d.Caution.DateSituationImmobiliere);
            yield return this.NonNull(d => d.Caution.SituationImmobiliere);
            yield return this.NonNullEtNonVide(d => d.Caution.SituationImmobiliere.Code);

            yield return this.NonNull(d => d.Caution.ContratTravail);
            yield return this.NonNullEtNonVide(d => d.Caution.ContratTravail.Code);

            yield return this.NonNull(d => d.Caution.Revenus);
            // Own income uses the strictly positive rule for both the monthly amount and the month
            // count. The spouse income further down uses the plain positive rule instead.
            yield return this.NonNullEtStrictementPositif(d => d.Caution.Revenus.MontantMensuel);
            yield return this.NonNullEtStrictementPositif(d => d.Caution.Revenus.NombreMoisPourRevenuAnnuel);
            // The employer name is required only when the contract-type referentiel says this
            // contract needs an employer.
            if (this.ReferentielRepository.ContratTravails.EstContratTravailAvecEmployeurObligatoire(demande.Caution.ContratTravail))
            {
                yield return this.NonNullEtNonVide(d => d.Caution.RaisonSocialeEmployeur);
            }

            // The work address is optional, but once started it must be complete. For France,
            // entering Adresse1 or choosing a Ville triggers the full set including the city
            // entry. For example, only Ville given still yields seven rules, and Adresse1 among
            // them is then missing.
            if (this.ReferentielRepository.Pays.EstFrance(demande.Caution.AdresseProfessionnelle.Pays))
            {
                if (!string.IsNullOrEmpty(demande.Caution.AdresseProfessionnelle.Adresse1) || demande.Caution.AdresseProfessionnelle.Ville != null)
                {
                    yield return this.NonNullEtNonVide(d => d.Caution.AdresseProfessionnelle.Adresse1);
                    yield return this.NonNull(d => d.Caution.AdresseProfessionnelle.Pays);
                    yield return this.NonNullEtNonVide(d => d.Caution.AdresseProfessionnelle.Pays.Code);
                    yield return this.NonNull(d => d.Caution.AdresseProfessionnelle.Ville);
                    yield return this.NonNullEtNonVide(d => d.Caution.AdresseProfessionnelle.Ville.Code);
                    yield return this.NonNullEtNonVide(d => d.Caution.AdresseProfessionnelle.VilleSaisie);
                    yield return this.NonNullEtNonVide(d => d.Caution.AdresseProfessionnelle.CodePostalSaisi);
                }
            }
            else
            {
                // Outside France the trigger is any of the three typed fields. For example, a
                // postcode alone makes Adresse1, Pays, its Code, VilleSaisie and CodePostalSaisi
                // required, with no city-entry rule.
                if (!string.IsNullOrEmpty(demande.Caution.AdresseProfessionnelle.Adresse1) || !string.IsNullOrEmpty(demande.Caution.AdresseProfessionnelle.VilleSaisie) || !string.IsNullOrEmpty(demande.Caution.AdresseProfessionnelle.CodePostalSaisi))
                {
                    yield return this.NonNullEtNonVide(d => d.Caution.AdresseProfessionnelle.Adresse1);
                    yield return this.NonNull(d => d.Caution.AdresseProfessionnelle.Pays);
                    yield return this.NonNullEtNonVide(d => d.Caution.AdresseProfessionnelle.Pays.Code);
                    yield return this.NonNullEtNonVide(d => d.Caution.AdresseProfessionnelle.VilleSaisie);
                    yield return this.NonNullEtNonVide(d => d.Caution.AdresseProfessionnelle.CodePostalSaisi);
                }
            }

            yield return this.NonNull(d => d.Caution.Profession);
            yield return this.NonNullEtNonVide(d => d.Caution.Profession.Code);
            yield return this.NonNull(d => d.Caution.SecteurActivite);
            yield return this.NonNullEtNonVide(d => d.Caution.SecteurActivite.Code);
            yield return this.NonNull(d => d.Caution.DateDebutSituationPro);

            // Spouse income is checked only when the family situation has a spouse and a monthly
            // amount has already been entered. A null RevenusConjoint or an empty amount adds no
            // rule, so the field stays optional.
            if (this.ReferentielRepository.SituationFamiliales.AConjoint(demande.Caution.SituationFamiliale))
            {
                if (demande.Caution.RevenusConjoint != null && demande.Caution.RevenusConjoint.MontantMensuel.HasValue)
                {
                    yield return this.NonNull(d => d.Caution.RevenusConjoint);
                    yield return this.NonNullEtPositif(d => d.Caution.RevenusConjoint.MontantMensuel);
                    yield return this.NonNullEtPositif(d => d.Caution.RevenusConjoint.NombreMoisPourRevenuAnnuel);
                }
            }

            yield return this.NonNull(d => d.Caution.TypeRelationTiers);
            yield return this.NonNullEtNonVide(d => d.Caution.TypeRelationTiers.Code);
            // Accession-to-ownership and tenant situations require a positive monthly housing
            // charge.
            if (this.ReferentielRepository.SituationImmobilieres.EstAccessionPropriete(demande.Caution.SituationImmobiliere) ||
                this.ReferentielRepository.SituationImmobilieres.EstLocataire(demande.Caution.SituationImmobiliere))
            {
                yield return this.NonNullEtPositif(d => d.Caution.MontantMensuelChargeImmobiliere);
            }

            // The same charge rule is added for owners, so all three housing situations require
            // the amount.
            if (this.ReferentielRepository.SituationImmobilieres.EstProprietaire(demande.Caution.SituationImmobiliere))
            {
                yield return this.NonNullEtPositif(d => d.Caution.MontantMensuelChargeImmobiliere);
            }
        }

        /// <summary>
        /// Rules for a non-salaried individual guarantor. They follow the private-individual list
        /// and add SIREN and APE code rules. Employer name and work address are required only under
        /// a contract that needs an employer, and the spouse-income test has extra conditions.
        /// Profession and activity rules come before income here.
        /// </summary>
        protected IEnumerable<IProprieteObligatoire> PourPersonnePhysiqueNonSalariee(IDemande demande)
        {
            yield return this.NonNull(d => d.Caution.TypeContractant);
            yield return this.NonNullEtNonVide(d => d.Caution.TypeContractant.Code);
            yield return this.NonNull(d => d.Caution.Civilite);
            yield return this.NonNullEtNonVide(d => d.Caution.Civilite.Code);
            yield return this.NonNullEtNonVide(d => d.Caution.Prenom);
            yield return this.NonNullEtNonVide(d => d.Caution.Nom);
            if (this.ReferentielRepository.Civilites.EstMadame(demande.Caution.Civilite))
            {
                yield return this.NonNullEtNonVide(d => d.Caution.NomJeuneFille);
            }

            // The SIREN rule is unconditional for this profile, whatever the country or civility.
            yield return this.NonNullEtNonVide(d => d.Caution.SIRENCode);

            yield return this.NonNull(d => d.Caution.Adresse);
            yield return this.NonNull(d => d.Caution.Adresse.Pays);
            yield return this.NonNullEtNonVide(d => d.Caution.Adresse.Pays.Code);
            // Same home-address split as the private-individual list: France adds the referentiel
            // city entry, and other countries need only the typed city and postcode.
            if (this.ReferentielRepository.Pays.EstFrance(demande.Caution.Adresse.Pays))
            {
                yield return this.NonNull(d => d.Caution.Adresse.Ville);
                yield return this.NonNullEtNonVide(d => d.Caution.Adresse.Ville.Code);
                yield return this.NonNullEtNonVide(d => d.Caution.Adresse.VilleSaisie);
                yield return this.NonNullEtNonVide(d => d.Caution.Adresse.CodePostalSaisi);
            }
            else
            {
                yield return this.NonNullEtNonVide(d => d.Caution.Adresse.VilleSaisie);
                yield return this.NonNullEtNonVide(d => d.Caution.Adresse.CodePostalSaisi);
            }

            yield return this.NonNullEtNonVide(d => d.Caution.Adresse.Adresse1);

            // The APE code object and its code are both required for this profile only.
            yield return this.NonNull(d => d.Caution.CodeApe);
            yield return this.NonNullEtNonVide(d => d.Caution.CodeApe.Code);

            yield return this.NonNull(d => d.Caution.DateNaissance);
            yield return this.NonNull(d => d.Caution.LieuNaissance);
            yield return this.NonNull(d => d.Caution.LieuNaissance.Pays);
            yield return this.NonNullEtNonVide(d => d.Caution.LieuNaissance.Pays.Code);
            if (this.ReferentielRepository.Pays.EstFrance(demande.Caution.LieuNaissance.Pays))
            {
                yield return this.NonNull(d => d.Caution.LieuNaissance.Ville);
                yield return this.NonNullEtNonVide(d => d.Caution.LieuNaissance.Ville.Code);
                yield return this.NonNullEtNonVide(d => d.Caution.LieuNaissance.VilleSaisie);
                yield return this.NonNullEtNonVide(d => d.Caution.LieuNaissance.CodePostalSaisi);
            }

            yield return this.NonNull(d => d.Caution.PaysNationalite);
            yield return this.NonNullEtNonVide(d => d.Caution.PaysNationalite.Code);

            yield return this.NonNull(d => d.Caution.SituationFamiliale);
            yield return this.NonNullEtNonVide(d => d.Caution.SituationFamiliale.Code);

            yield return this.NonNull(d => d.Caution.DateSituationImmobiliere);
            yield return this.NonNull(d => d.Caution.SituationImmobiliere);
            yield return this.NonNullEtNonVide(d => d.Caution.SituationImmobiliere.Code);

            yield return this.NonNull(d => d.Caution.ContratTravail);
            yield return this.NonNullEtNonVide(d => d.Caution.ContratTravail.Code);

            yield return this.NonNull(d => d.Caution.Profession);
            yield return this.NonNullEtNonVide(d => d.Caution.Profession.Code);
            yield return this.NonNull(d => d.Caution.SecteurActivite);
            yield return this.NonNullEtNonVide(d => d.Caution.SecteurActivite.Code);
            yield return this.NonNull(d => d.Caution.DateDebutSituationPro);

            // Unlike the private-individual list, the work-address block sits inside the employer
            // test. With a contract that needs no employer, no work-address rule is added even if
            // some fields are filled.
            if (this.ReferentielRepository.ContratTravails.EstContratTravailAvecEmployeurObligatoire(demande.Caution.ContratTravail))
            {
                yield return this.NonNullEtNonVide(d => d.Caution.RaisonSocialeEmployeur);
                // Same France/other split and partial-entry triggers as the private-individual
                // work address. Here AdresseProfessionnelle is read only when the employer test
                // passes.
                if (this.ReferentielRepository.Pays.EstFrance(demande.Caution.AdresseProfessionnelle.Pays))
                {
                    if (!string.IsNullOrEmpty(demande.Caution.AdresseProfessionnelle.Adresse1) || demande.Caution.AdresseProfessionnelle.Ville != null)
                    {
                        yield return this.NonNullEtNonVide(d => d.Caution.AdresseProfessionnelle.Adresse1);
                        yield return this.NonNull(d => d.Caution.AdresseProfessionnelle.Pays);
                        yield return this.NonNullEtNonVide(d => d.Caution.AdresseProfessionnelle.Pays.Code);
                        yield return this.NonNull(d => d.Caution.AdresseProfessionnelle.Ville);
                        yield return this.NonNullEtNonVide(d => d.Caution.AdresseProfessionnelle.Ville.Code);
                        yield return this.NonNullEtNonVide(d => d.Caution.AdresseProfessionnelle.VilleSaisie);
                        yield return this.NonNullEtNonVide(d => d.Caution.AdresseProfessionnelle.CodePostalSaisi);
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(demande.Caution.AdresseProfessionnelle.Adresse1) || !string.IsNullOrEmpty(demande.Caution.AdresseProfessionnelle.VilleSaisie) || !string.IsNullOrEmpty(demande.Caution.AdresseProfessionnelle.CodePostalSaisi))
                    {
                        yield return this.NonNullEtNonVide(d => d.Caution.AdresseProfessionnelle.Adresse1);
                        yield return this.NonNull(d => d.Caution.AdresseProfessionnelle.Pays);
                        yield return this.NonNullEtNonVide(d => d.Caution.AdresseProfessionnelle.Pays.Code);
                        yield return this.NonNullEtNonVide(d => d.Caution.AdresseProfessionnelle.VilleSaisie);
                        yield return this.NonNullEtNonVide(d => d.Caution.AdresseProfessionnelle.CodePostalSaisi);
                    }
                }
            }

            yield return this.NonNull(d => d.Caution.Revenus);
            yield return this.NonNullEtStrictementPositif(d => d.Caution.Revenus.MontantMensuel);
            yield return this.NonNullEtStrictementPositif(d => d.Caution.Revenus.NombreMoisPourRevenuAnnuel);

            // Spouse income is considered only when all four hold: the situation has a spouse, the
            // guarantor is active, the guarantor is flagged as in a couple with the contractant,
            // and the contract type has an employer. As in the private-individual list, an amount
            // must already be present.
            if (this.ReferentielRepository.SituationFamiliales.AConjoint(demande.Caution.SituationFamiliale) &&
                demande.Caution.EstActive &&
                demande.Caution.EstEnCoupleAvecContractant &&
                this.ReferentielRepository.ContratTravails.EstContratTravailAvecEmployeur(demande.Caution.ContratTravail))
            {
                if (demande.Caution.RevenusConjoint != null && demande.Caution.RevenusConjoint.MontantMensuel.HasValue)
                {
                    yield return this.NonNull(d => d.Caution.RevenusConjoint);
                    yield return this.NonNullEtPositif(d => d.Caution.RevenusConjoint.MontantMensuel);
                    yield return this.NonNullEtPositif(d => d.Caution.RevenusConjoint.NombreMoisPourRevenuAnnuel);
                }
            }

            yield return this.NonNull(d => d.Caution.TypeRelationTiers);
            yield return this.NonNullEtNonVide(d => d.Caution.TypeRelationTiers.Code);
            // Housing-charge rules match the private-individual list: accession, tenant and owner
            // situations each require a positive amount.
            if (this.ReferentielRepository.SituationImmobilieres.EstAccessionPropriete(demande.Caution.SituationImmobiliere) ||
                this.ReferentielRepository.SituationImmobilieres.EstLocataire(demande.Caution.SituationImmobiliere))
            {
                yield return this.NonNullEtPositif(d => d.Caution.MontantMensuelChargeImmobiliere);
            }

            if (this.ReferentielRepository.SituationImmobilieres.EstProprietaire(demande.Caution.SituationImmobiliere))
            {
                yield return this.NonNullEtPositif(d => d.Caution.MontantMensuelChargeImmobiliere);
            }
        }

        /// <summary>
        /// Bank-detail rules, added only when the tariff's paying third party has the guarantor
        /// role. When this role test fails, the sequence is empty, so the guarantor's bank details
        /// are not required at all.
        /// </summary>
        protected IEnumerable<IProprieteObligatoire> Commun(IDemande demande)
        {
            if (this.ReferentielRepository.RolesTiers.EstCaution(demande.Tarif.TiersPayeur))
            {
                // Holder, seniority at the bank and bank code are required whenever the guarantor
                // pays, before the IBAN and RIB/BIC choices.
                yield return this.NonNull(d => d.Caution.CoordonneesBancaires);
                yield return this.NonNullEtNonVide(d => d.Caution.CoordonneesBancaires.Titulaire);
                yield return this.NonNull(d => d.Caution.CoordonneesBancaires.DansCetteBanqueDepuis);
                yield return this.NonNull(d => d.Caution.CoordonneesBancaires.CodeBanque);
                yield return this.NonNullEtNonVide(d => d.Caution.CoordonneesBancaires.CodeBanque.Code);

                // Inside this block the role test already holds, so the AutreTiersPayeur flag
                // alone decides whether the IBAN rule is added. That rule checks the value against
                // a fixed length of 27.
                if (demande.Tarif.AutreTiersPayeur && this.ReferentielRepository.RolesTiers.EstCaution(demande.Tarif.TiersPayeur))
                {
                    yield return this.NonNullEtNonVideEtTailleStringDefinie(d => d.Caution.CoordonneesBancaires.Iban, 27);
                }

                // The StopRIB parameter is compared to "NON" with an exact, case-sensitive string
                // comparison. Any other value, including null or a differently cased one, takes
                // the BIC branch.
                if (string.Equals(this.ReferentielRepository.ParametreContainer.StopRIB.Value, "NON"))
                {
                    // The RIB parts are all-or-nothing: filling any of guichet code, account
                    // number or key makes all three required. For example, only CleRIB entered
                    // still yields three rules, and two of them name the missing fields. With all
                    // three empty, no RIB rule is added.
                    if (!string.IsNullOrEmpty(demande.Caution.CoordonneesBancaires.CodeGuichet) ||
                        !string.IsNullOrEmpty(demande.Caution.CoordonneesBancaires.NumeroCompte) ||
                        !string.IsNullOrEmpty(demande.Caution.CoordonneesBancaires.CleRIB))
                    {
                        yield return this.NonNullEtNonVide(d => d.Caution.CoordonneesBancaires.CodeGuichet);
                        yield return this.NonNullEtNonVide(d => d.Caution.CoordonneesBancaires.NumeroCompte);
                        yield return this.NonNullEtNonVide(d => d.Caution.CoordonneesBancaires.CleRIB);
                    }
                }
                else
                {
                    // When StopRIB is not "NON", the RIB parts are never required, and only the
                    // BIC code is.
                    yield return this.NonNullEtNonVide(d => d.Caution.CoordonneesBancaires.Bic.Code);
                }
            }
        }
    }
}
