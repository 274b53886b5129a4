/*
 * Builds the list of required-field rules for a request's co-contractant, using reference-data
 * lookups to decide which fields must be filled. GetProprietesObligatoires picks one of two field
 * sets from the co-contractant's tiers-type code, but only when the co-contractant is active or a
 * director. It then always appends the banking rules from Commun. Each rule is made by a
 * base-class helper from a lambda over the request. The field-set methods are iterators, so their
 * branching reads of the request and reference data run only when the caller enumerates the
 * result, not when GetProprietesObligatoires returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageReglesMetiers
{
    /// <summary>
    /// Registered with a per-request lifecycle and exposed through the
    /// IProprieteObligatoireRegleMetier interface, so each request resolves its own instance.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.PerRequest, ComponentServiceType.AsInterfaceOfType, typeof(IProprieteObligatoireRegleMetier))]
    public class ProprietesObligatoiresCoContractant : ProprieteObligatoireRegleMetierBase
    {
        #region Constructeur

        /// <summary>
        /// The repository goes to the base class, which exposes it as ReferentielRepository; every
        /// reference-data test below (civility, country, contract, family and housing situation,
        /// tiers role, parameters) goes through it.
        /// </summary>
        public ProprietesObligatoiresCoContractant(IReferentielRepository referentielRepository)
            : base(referentielRepository)
        {
        }

        #endregion

        #region IProprieteObligatoireRegleMetier Member

        /// <summary>
        /// Starts from an empty sequence, optionally replaces it with one type-specific set, and
        /// then concatenates the common banking rules. For example, an inactive co-contractant who
        /// is not a director gets only Commun's rules, and those are empty too when the paying
        /// party is not the co-contractant, so the result can be empty.
        /// </summary>
        public override IEnumerable<IProprieteObligatoire> GetProprietesObligatoires(IDemande demande)
        {
            IEnumerable<IProprieteObligatoire> resultat = Enumerable.Empty<IProprieteObligatoire>();

            // Type-specific rules are added only for an active co-contractant or a director; in
            // every other case only the common rules remain.
            if (demande.CoContractant.EstActive || demande.CoContractant.EstDirigeant)
            {
                // The non-salaried test comes first, so a code that both tests accept gets the
                // non-salaried set. A code that neither test accepts adds no type-specific rules.
                if (ReferentielRepository.TypesTiers.EstPersonnePhysiqueNonSalarie(demande.CoContractant.TypeContractant.CodeTypeTiers))
                {
                    resultat = PourPersonnePhysiqueNonSalariee(demande);
                }
                else if (ReferentielRepository.TypesTiers.EstParticulier(demande.CoContractant.TypeContractant.CodeTypeTiers))
                {
                    resultat = PourParticulier(demande);
                }
            }

            // Concat is deferred, so Commun's conditions are read only after the caller has
            // enumerated the type-specific rules.
            resultat = resultat.Concat(Commun(demande));

            return resultat;
        }

        #endregion

        #region Méthodes Protected

        /// <summary>
        /// Yields the field rules for a private individual in a fixed order. Each NonNull on a
        /// parent object comes before the checks on its children, such as Civilite before
        /// Civilite.Code. The if conditions read the request's current values while the caller
        /// iterates.
        /// </summary>
        protected IEnumerable<IProprieteObligatoire> PourParticulier(IDemande demande)
        {
            yield return NonNull(d => d.CoContractant.TypeContractant);
            yield return NonNullEtNonVide(d => d.CoContractant.TypeContractant.Code);

            yield return NonNull(d => d.CoContractant.Civilite);
            yield return NonNullEtNonVide(d => d.CoContractant.Civilite.Code);
            yield return NonNullEtNonVide(d => d.CoContractant.Prenom);
            yield return NonNullEtNonVide(d => d.CoContractant.Nom);
            yield return NonNullEtNonVide(d => d.CoContractant.TelPortable);
            yield return NonNullEtNonVide(d => d.CoContractant.AdresseEmail);

            // le nom de jeune fille est requis si la civilité est madame
            if (ReferentielRepository.Civilites.EstMadame(demande.CoContractant.Civilite))
            {
                yield return NonNullEtNonVide(d => d.CoContractant.NomJeuneFille);
            }

            // The residential address must exist and carry a country with a code before the
            // country test below is applied to it.
            yield return NonNull(d => d.CoContractant.Adresse);
            yield return NonNull(d => d.CoContractant.Adresse.Pays);
            yield return NonNullEtNonVide(d => d.CoContractant.Adresse.Pays.Code);
            // pays de résidence fiscale est obligatoire sur Emission LCC
            yield return NonNull(d => d.CoContractant.Adresse.PaysResidenceFiscale);
            yield return NonNullEtNonVide(d => d.CoContractant.Adresse.PaysResidenceFiscale.Code);

            // For an address in France, both a referenced city with its code and the typed city
            // and postcode are required. For any other country, only the typed city and postcode
            // are required, because no referenced city is expected.
            if (ReferentielRepository.Pays.EstFrance(demande.CoContractant.Adresse.Pays))
            {
                yield return NonNull(d => d.CoContractant.Adresse.Ville);
                yield return NonNullEtNonVide(d => d.CoContractant.Adresse.Ville.Code);
                yield return NonNullEtNonVide(d => d.CoContractant.Adresse.VilleSaisie);
                yield return NonNullEtNonVide(d => d.CoContractant.Adresse.CodePostalSaisi);
            }
            else
            {
                yield return NonNullEtNonVide(d => d.CoContractant.Adresse.VilleSaisie);
                yield return NonNullEtNonVide(d => d.CoContractant.Adresse.CodePostalSaisi);
            }

            yield return NonNullEtNonVide(d => d.CoContractant.Adresse.Adresse1);

            // The birth date and the birth place with its country are always required for this
            // type.
            yield return NonNull(d => d.CoContractant.DateNaissance);
            yield return NonNull(d => d.CoContractant.LieuNaissance);
            yield return NonNull(d => d.CoContractant.LieuNaissance.Pays);
            yield return NonNullEtNonVide(d => d.CoContractant.LieuNaissance.Pays.Code);

            // This test has no else branch, so for a birth place outside France only the country
            // and its code are required, with no city or postcode.
            if (ReferentielRepository.Pays.EstFrance(demande.CoContractant.LieuNaissance.Pays))
            {
                yield return NonNull(d => d.CoContractant.LieuNaissance.Ville);
                yield return NonNullEtNonVide(d => d.CoContractant.LieuNaissance.Ville.Code);
                yield return NonNullEtNonVide(d => d.CoContractant.LieuNaissance.VilleSaisie);
                yield return NonNullEtNonVide(d => d.CoContractant.LieuNaissance.CodePostalSaisi);
            }

            yield return NonNull(d => d.CoContractant.PaysNationalite);
            yield return NonNullEtNonVide(d => d.CoContractant.PaysNationalite.Code);
            yield return NonNull(d => d.CoContractant.SituationFamiliale);
            yield return NonNullEtNonVide(d => d.CoContractant.SituationFamiliale.Code);
            yield return NonNull(d => d.CoContractant.DateSituationImmobiliere);
            yield return NonNull(d => d.CoContractant.SituationImmobiliere);
            yield return NonNullEtNonVide(d => d.CoContractant.SituationImmobiliere.Code);
            yield return NonNull(d => d.CoContractant.ContratTravail);
            yield return NonNullEtNonVide(d => d.CoContractant.ContratTravail.Code);
            yield return NonNull(d => d.CoContractant.Profession);
            yield return NonNullEtNonVide(d => d.CoContractant.Profession.Code);
            yield return NonNull(d => d.CoContractant.SecteurActivite);
            yield return NonNullEtNonVide(d => d.CoContractant.SecteurActivite.Code);
            yield return NonNull(d => d.CoContractant.Revenus);
            // Main income uses the strictly-positive helper, whereas the spouse income and the
            // housing charge below use NonNullEtPositif.
            yield return NonNullEtStrictementPositif(d => d.CoContractant.Revenus.MontantMensuel);
            yield return NonNullEtStrictementPositif(d => d.CoContractant.Revenus.NombreMoisPourRevenuAnnuel);

            // The employer's company name is required only when the reference data says the
            // contract type needs an employer.
            if (ReferentielRepository.ContratTravails.EstContratTravailAvecEmployeurObligatoire(demande.CoContractant.ContratTravail))
            {
                yield return NonNullEtNonVide(d => d.CoContractant.RaisonSocialeEmployeur);
            }

            // The professional address is optional, and its rules apply only once it has been
            // started. If its country is France and either Adresse1 or a referenced Ville is set,
            // the full French address, including the referenced city, becomes required.
            if (ReferentielRepository.Pays.EstFrance(demande.CoContractant.AdresseProfessionnelle.Pays))
            {
                if (!string.IsNullOrEmpty(demande.CoContractant.AdresseProfessionnelle.Adresse1) || demande.CoContractant.AdresseProfessionnelle.Ville != null)
                {
                    yield return NonNullEtNonVide(d => d.CoContractant.AdresseProfessionnelle.Adresse1);
                    yield return NonNull(d => d.CoContractant.AdresseProfessionnelle.Pays);
                    yield return NonNullEtNonVide(d => d.CoContractant.AdresseProfessionnelle.Pays.Code);
                    yield return NonNull(d => d.CoContractant.AdresseProfessionnelle.Ville);
                    yield return NonNullEtNonVide(d => d.CoContractant.AdresseProfessionnelle.Ville.Code);
                    yield return NonNullEtNonVide(d => d.CoContractant.AdresseProfessionnelle.VilleSaisie);
                    yield return NonNullEtNonVide(d => d.CoContractant.AdresseProfessionnelle.CodePostalSaisi);
                }
            }
            else if (!string.IsNullOrEmpty(demande.CoContractant.AdresseProfessionnelle.Adresse1) ||
                     !string.IsNullOrEmpty(demande.CoContractant.AdresseProfessionnelle.VilleSaisie) ||
                     !string.IsNullOrEmpty(demande.CoContractant.AdresseProfessionnelle.CodePostalSaisi))
            {
                yield return NonNullEtNonVide(d => d.CoContractant.AdresseProfessionnelle.Adresse1);
                yield return NonNull(d => d.CoContractant.AdresseProfessionnelle.Pays);
                yield return NonNullEtNonVide(d => d.CoContractant.AdresseProfessionnelle.Pays.Code);
                yield return NonNullEtNonVide(d => d.CoContractant.AdresseProfessionnelle.VilleSaisie);
                yield return NonNullEtNonVide(d => d.CoContractant.AdresseProfessionnelle.CodePostalSaisi);
            }

            yield return NonNull(d => d.CoContractant.DateDebutSituationPro);
            yield return NonNull(d => d.CoContractant.Revenus);
            yield return NonNullEtStrictementPositif(d => d.CoContractant.Revenus.MontantMensuel);
            yield return NonNullEtStrictementPositif(d => d.CoContractant.Revenus.NombreMoisPourRevenuAnnuel);

            // Spouse income rules apply only when the family situation includes a spouse and the
            // spouse's monthly amount already has a value. Leaving that amount null adds no spouse
            // rule, so spouse income stays optional until it is started.
            if (ReferentielRepository.SituationFamiliales.AConjoint(demande.CoContractant.SituationFamiliale))
            {
                if (demande.CoContractant.RevenusConjoint != null && demande.CoContractant.RevenusConjoint.MontantMensuel.HasValue)
                {
                    yield return NonNull(d => d.CoContractant.RevenusConjoint);
                    yield return NonNullEtPositif(d => d.CoContractant.RevenusConjoint.MontantMensuel);
                    yield return NonNullEtPositif(d => d.CoContractant.RevenusConjoint.NombreMoisPourRevenuAnnuel);
                }
            }

            // The relation-type reference and its code are required whatever the situation.
            yield return NonNull(d => d.CoContractant.TypeRelationTiers);
            yield return NonNullEtNonVide(d => d.CoContractant.TypeRelationTiers.Code);

            // A monthly housing charge is required for home buyers and tenants.
            if (ReferentielRepository.SituationImmobilieres.EstAccessionPropriete(demande.CoContractant.SituationImmobiliere) ||
                ReferentielRepository.SituationImmobilieres.EstLocataire(demande.CoContractant.SituationImmobiliere))
            {
                yield return NonNullEtPositif(d => d.CoContractant.MontantMensuelChargeImmobiliere);
            }

            // Owners need the same housing-charge rule, tested on its own after the buyer and
            // tenant condition.
            if (ReferentielRepository.SituationImmobilieres.EstProprietaire(demande.CoContractant.SituationImmobiliere))
            {
                yield return NonNullEtPositif(d => d.CoContractant.MontantMensuelChargeImmobiliere);
            }
        }

        /// <summary>
        /// Yields the field rules for a non-salaried natural person. This set covers the same
        /// identity, address, birth, family and professional checks as the individual set, and adds
        /// the SIREN code, the APE code and the registration country. Unlike the individual set, it
        /// has no owner housing-charge rule, and it asks for the professional start date before the
        /// employer test.
        /// </summary>
        protected IEnumerable<IProprieteObligatoire> PourPersonnePhysiqueNonSalariee(IDemande demande)
        {
            yield return NonNull(d => d.CoContractant.TypeContractant);
            yield return NonNullEtNonVide(d => d.CoContractant.TypeContractant.Code);
            yield return NonNull(d => d.CoContractant.Civilite);
            yield return NonNullEtNonVide(d => d.CoContractant.Civilite.Code);
            yield return NonNullEtNonVide(d => d.CoContractant.Prenom);
            yield return NonNullEtNonVide(d => d.CoContractant.Nom);
            yield return NonNullEtNonVide(d => d.CoContractant.TelPortable);
            yield return NonNullEtNonVide(d => d.CoContractant.AdresseEmail);

            // le nom de jeune fille est requis si la civilité est madame
            if (ReferentielRepository.Civilites.EstMadame(demande.CoContractant.Civilite))
            {
                yield return NonNullEtNonVide(d => d.CoContractant.NomJeuneFille);
            }

            // The SIREN code is required only in this set, right after the identity fields.
            yield return NonNullEtNonVide(d => d.CoContractant.SIRENCode);

            yield return NonNull(d => d.CoContractant.Adresse);
            yield return NonNull(d => d.CoContractant.Adresse.Pays);
            yield return NonNullEtNonVide(d => d.CoContractant.Adresse.Pays.Code);
            if (ReferentielRepository.Pays.EstFrance(demande.CoContractant.Adresse.Pays))
            {
                yield return NonNull(d => d.CoContractant.Adresse.Ville);
                yield return NonNullEtNonVide(d => d.CoContractant.Adresse.Ville.Code);
                yield return NonNullEtNonVide(d => d.CoContractant.Adresse.VilleSaisie);
                yield return NonNullEtNonVide(d => d.CoContractant.Adresse.CodePostalSaisi);
            }
            else
            {
                yield return NonNullEtNonVide(d => d.CoContractant.Adresse.VilleSaisie);
                yield return NonNullEtNonVide(d => d.CoContractant.Adresse.CodePostalSaisi);
            }
            yield return NonNullEtNonVide(d => d.CoContractant.Adresse.Adresse1);

            // The APE code reference and its code are required only in this set.
            yield return NonNull(d => d.CoContractant.CodeApe);
            yield return NonNullEtNonVide(d => d.CoContractant.CodeApe.Code);
            yield return NonNull(d => d.CoContractant.DateNaissance);
            yield return NonNull(d => d.CoContractant.LieuNaissance);
            yield return NonNull(d => d.CoContractant.LieuNaissance.Pays);
            yield return NonNullEtNonVide(d => d.CoContractant.LieuNaissance.Pays.Code);
            // As for individuals, a birth place outside France needs only its country and country
            // code.
            if (ReferentielRepository.Pays.EstFrance(demande.CoContractant.LieuNaissance.Pays))
            {
                yield return NonNull(d => d.CoContractant.LieuNaissance.Ville);
                yield return NonNullEtNonVide(d => d.CoContractant.LieuNaissance.Ville.Code);
                yield return NonNullEtNonVide(d => d.CoContractant.LieuNaissance.VilleSaisie);
                yield return NonNullEtNonVide(d => d.CoContractant.LieuNaissance.CodePostalSaisi);
            }

            yield return NonNull(d => d.CoContractant.PaysNationalite);
            yield return NonNullEtNonVide(d => d.CoContractant.PaysNationalite.Code);
            yield return NonNull(d => d.CoContractant.SituationFamiliale);
            yield return NonNullEtNonVide(d => d.CoContractant.SituationFamiliale.Code);
            yield return NonNull(d => d.CoContractant.DateSituationImmobiliere);
            yield return NonNull(d => d.CoContractant.SituationImmobiliere);
            yield return NonNullEtNonVide(d => d.CoContractant.SituationImmobiliere.Code);
            yield return NonNull(d => d.CoContractant.ContratTravail);
            yield return NonNullEtNonVide(d => d.CoContractant.ContratTravail.Code);
            yield return NonNull(d => d.CoContractant.Profession);
            yield return NonNullEtNonVide(d => d.CoContractant.Profession.Code);
            yield return NonNull(d => d.CoContractant.SecteurActivite);
            yield return NonNullEtNonVide(d => d.CoContractant.SecteurActivite.Code);
            yield return NonNull(d => d.CoContractant.DateDebutSituationPro);

            if (ReferentielRepository.ContratTravails.EstContratTravailAvecEmployeurObligatoire(demande.CoContractant.ContratTravail))
            {
                yield return NonNullEtNonVide(d => d.CoContractant.RaisonSocialeEmployeur);
            }

            // The professional-address rules follow the same France and non-France triggers as in
            // the individual set.
            if (ReferentielRepository.Pays.EstFrance(demande.CoContractant.AdresseProfessionnelle.Pays))
            {
                if (!string.IsNullOrEmpty(demande.CoContractant.AdresseProfessionnelle.Adresse1) || demande.CoContractant.AdresseProfessionnelle.Ville != null)
                {
                    yield return NonNullEtNonVide(d => d.CoContractant.AdresseProfessionnelle.Adresse1);
                    yield return NonNull(d => d.CoContractant.AdresseProfessionnelle.Pays);
                    yield return NonNullEtNonVide(d => d.CoContractant.AdresseProfessionnelle.Pays.Code);
                    yield return NonNull(d => d.CoContractant.AdresseProfessionnelle.Ville);
                    yield return NonNullEtNonVide(d => d.CoContractant.AdresseProfessionnelle.Ville.Code);
                    yield return NonNullEtNonVide(d => d.CoContractant.AdresseProfessionnelle.VilleSaisie);
                    yield return NonNullEtNonVide(d => d.CoContractant.AdresseProfessionnelle.CodePostalSaisi);
                }
            }
            else if (!string.IsNullOrEmpty(demande.CoContractant.AdresseProfessionnelle.Adresse1) ||
                     !string.IsNullOrEmpty(demande.CoContractant.AdresseProfessionnelle.VilleSaisie) ||
                     !string.IsNullOrEmpty(demande.CoContractant.AdresseProfessionnelle.CodePostalSaisi))
            {
                yield return NonNullEtNonVide(d => d.CoContractant.AdresseProfessionnelle.Adresse1);
                yield return NonNull(d => d.CoContractant.AdresseProfessionnelle.Pays);
                yield return NonNullEtNonVide(d => d.CoContractant.AdresseProfessionnelle.Pays.Code);
                yield return NonNullEtNonVide(d => d.CoContractant.AdresseProfessionnelle.VilleSaisie);
                yield return NonNullEtNonVide(d => d.CoContractant.AdresseProfessionnelle.CodePostalSaisi);
            }

            // Income is checked once here, with a monthly amount and a month count that must both
            // be strictly positive.
            yield return NonNull(d => d.CoContractant.Revenus);
            yield return NonNullEtStrictementPositif(d => d.CoContractant.Revenus.MontantMensuel);
            yield return NonNullEtStrictementPositif(d => d.CoContractant.Revenus.NombreMoisPourRevenuAnnuel);

            if (ReferentielRepository.SituationFamiliales.AConjoint(demande.CoContractant.SituationFamiliale))
            {
                if (demande.CoContractant.RevenusConjoint != null && demande.CoContractant.RevenusConjoint.MontantMensuel.HasValue)
                {
                    yield return NonNull(d => d.CoContractant.RevenusConjoint);
                    yield return NonNullEtPositif(d => d.CoContractant.RevenusConjoint.MontantMensuel);
                    yield return NonNullEtPositif(d => d.CoContractant.RevenusConjoint.NombreMoisPourRevenuAnnuel);
                }
            }

            yield return NonNull(d => d.CoContractant.TypeRelationTiers);
            yield return NonNullEtNonVide(d => d.CoContractant.TypeRelationTiers.Code);

            // In this set, only home buyers and tenants must give a housing charge; owners get no
            // such rule.
            if (ReferentielRepository.SituationImmobilieres.EstAccessionPropriete(demande.CoContractant.SituationImmobiliere) ||
                ReferentielRepository.SituationImmobilieres.EstLocataire(demande.CoContractant.SituationImmobiliere))
            {
                yield return NonNullEtPositif(d => d.CoContractant.MontantMensuelChargeImmobiliere);
            }
            // The registration country is required for this type, both as an object and through
            // its code.
            yield return NonNullEtNonVide(d => d.CoContractant.PaysImmatriculation);
            yield return NonNullEtNonVide(d => d.CoContractant.PaysImmatriculation.Code);
        }

        /// <summary>
        /// Yields the banking rules, and does so only when the reference data says the paying
        /// party's role is the co-contractant. For any other role, the sequence is empty and no
        /// banking field is required.
        /// </summary>
        protected IEnumerable<IProprieteObligatoire> Commun(IDemande demande)
        {
            if (ReferentielRepository.RolesTiers.EstCoContractant(demande.Tarif.TiersPayeur))
            {
                // The bank details, their holder, the date since when the account has been at this
                // bank, and the bank reference with its code are required whenever the
                // co-contractant pays.
                yield return NonNull(d => d.CoContractant.CoordonneesBancaires);
                yield return NonNullEtNonVide(d => d.CoContractant.CoordonneesBancaires.Titulaire);
                yield return NonNull(d => d.CoContractant.CoordonneesBancaires.DansCetteBanqueDepuis);
                yield return NonNull(d => d.CoContractant.CoordonneesBancaires.CodeBanque);
                yield return NonNullEtNonVide(d => d.CoContractant.CoordonneesBancaires.CodeBanque.Code);
                // Inside this block the role test already holds, so only the AutreTiersPayeur flag
                // decides whether the IBAN rule is added. That rule also enforces the defined
                // length of 27.
                if (demande.Tarif.AutreTiersPayeur && ReferentielRepository.RolesTiers.EstCoContractant(demande.Tarif.TiersPayeur))
                {
                    yield return NonNullEtNonVideEtTailleStringDefinie(d => d.CoContractant.CoordonneesBancaires.Iban, 27);
                }

                // The comparison is ordinal and case-sensitive. Only a parameter value of exactly
                // "NON" leads to the RIB-parts branch; any other value, including "non" or null,
                // leads to the BIC branch.
                if (string.Equals(ReferentielRepository.ParametreContainer.StopRIB.Value, "NON"))
                {
                    // The RIB parts are all-or-nothing. Filling any one of the branch code,
                    // account number or key makes all three required, and leaving all three empty
                    // adds no rule.
                    if (!string.IsNullOrEmpty(demande.CoContractant.CoordonneesBancaires.CodeGuichet) || !string.IsNullOrEmpty(demande.CoContractant.CoordonneesBancaires.NumeroCompte) || !string.IsNullOrEmpty(demande.CoContractant.CoordonneesBancaires.CleRIB))
                    {
                        yield return NonNullEtNonVide(d => d.CoContractant.CoordonneesBancaires.CodeGuichet);
                        yield return NonNullEtNonVide(d => d.CoContractant.CoordonneesBancaires.NumeroCompte);
                        yield return NonNullEtNonVide(d => d.CoContractant.CoordonneesBancaires.CleRIB);
                    }
                }
                else
                {
                    // When the parameter is not "NON", the BIC code is required instead of the RIB
                    // parts.
                    yield return NonNullEtNonVide(d => d.CoContractant.CoordonneesBancaires.Bic.Code);
                }
            }

        }

        #endregion
    }
}
