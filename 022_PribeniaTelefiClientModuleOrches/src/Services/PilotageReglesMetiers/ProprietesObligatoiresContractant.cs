/*
 * Builds, for a savings request (IDemande), the ordered sequence of required-property rules on its
 * contractant. It is registered through InversionOfControlComponent as an
 * IProprieteObligatoireRegleMetier. GetProprietesObligatoires picks one of three rule sets from
 * the contractant's tiers type code, asking the referentiel in the order company, non-salaried
 * natural person, then private individual, and appends a common set on bank and contact data. Each
 * set is a C# iterator built from the base class helpers NonNull, NonNullEtNonVide,
 * NonNullEtPositif, NonNullEtStrictementPositif and NonNullEtNonVideEtTailleStringDefinie, each
 * given a selector over the demande. Because these iterators are lazy, their conditional checks
 * against the referentiel (country, civility, contract, family and housing situations, the STOP
 * RIB parameter) read the demande only when the caller enumerates the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Common;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageReglesMetiers
{
    /// <summary>
    /// Service gérant les propriétés obligatoires relatives au contractant
    /// </summary>
    [InversionOfControlComponent(typeof(IProprieteObligatoireRegleMetier))]
    public class ProprietesObligatoiresContractant : ProprieteObligatoireRegleMetierBase
    {
        /// <summary>
        /// Constructeur qui prend en paramètre la fabrique
        /// </summary>
        /// <param name="referentielRepository">Fabrique de service métier</param>
        public ProprietesObligatoiresContractant(IReferentielRepository referentielRepository)
            : base(referentielRepository)
        {
        }

        /// <summary>
        /// Retourne les propriétés obligatoires
        /// </summary>
        /// <param name="demande">Demande de saving</param>
        /// <returns>Propriétés obligatoires</returns>
        public override IEnumerable<IProprieteObligatoire> GetProprietesObligatoires(IDemande demande)
        {
            // Starts from an empty sequence, so a tiers type matching none of the three checks
            // below still returns the common rules alone rather than null.
            IEnumerable<IProprieteObligatoire> proprietesObligatoires = Enumerable.Empty<IProprieteObligatoire>();

            // Pour une entreprise
            if (this.ReferentielRepository.TypesTiers.EstEntreprise(demande.Contractant.TypeContractant.CodeTypeTiers))
            {
                // The type code is read directly through Contractant.TypeContractant, so the
                // contractant and its type must be set before this call. The checks are ordered
                // and exclusive: a code for which EstEntreprise returns true never reaches the
                // PPNS or particulier tests.
                proprietesObligatoires = this.PourPersonneMorale(demande);
            }
            else
            {
                // Pour une PPNS
                if (this.ReferentielRepository.TypesTiers.EstPersonnePhysiqueNonSalarie(demande.Contractant.TypeContractant.CodeTypeTiers))
                {
                    // Reached only when the code is not a company. The PPNS set repeats the
                    // personal identity rules and adds SIREN, APE code and registration country.
                    proprietesObligatoires = this.PourPersonnePhysiqueNonSalariee(demande);
                }
                else
                {
                    // Pour un salarié
                    if (this.ReferentielRepository.TypesTiers.EstParticulier(demande.Contractant.TypeContractant.CodeTypeTiers))
                    {
                        // If EstParticulier also returns false, the sequence stays empty here and
                        // only Commun contributes rules.
                        proprietesObligatoires = this.PourParticulier(demande);
                    }
                }
            }

            // Les propriétés obligatoires communes à tous les types de contractants
            proprietesObligatoires = proprietesObligatoires.Concat(this.Commun(demande));

            // Concat and the iterator methods are deferred. No rule is built and no referentiel
            // condition inside them runs until the caller enumerates. The demande is therefore
            // read in its state at that moment, and enumerating twice repeats every check.
            return proprietesObligatoires;
        }

        /// <summary>
        /// Retourne les conditions à appliquer pour un Particulier
        /// </summary>
        /// <param name="demande">Demande de saving</param>
        /// <returns>Propriétés obligatoires</returns>
        // ReSharper disable once CyclomaticComplexity
        protected IEnumerable<IProprieteObligatoire> PourParticulier(IDemande demande)
        {
            // Le type contractant
            yield return this.NonNull(d => d.Contractant.TypeContractant);
            // Each reference field is checked in two steps: first the object must be present, then
            // its Code must be non-empty. The two rules are yielded separately.
            yield return this.NonNullEtNonVide(d => d.Contractant.TypeContractant.Code);

            // La civilite
            yield return this.NonNull(d => d.Contractant.Civilite);
            yield return this.NonNullEtNonVide(d => d.Contractant.Civilite.Code);

            // Le prenom
            yield return this.NonNullEtNonVide(d => d.Contractant.Prenom);

            // Le nom
            yield return this.NonNullEtNonVide(d => d.Contractant.Nom);

            // Le nom de jeune fille
            if (this.ReferentielRepository.Civilites.EstMadame(demande.Contractant.Civilite))
            {
                // EstMadame receives Civilite as it stands when enumeration reaches this point,
                // even if the earlier rule on Civilite is not met. The maiden name is required
                // only when that call returns true.
                yield return this.NonNullEtNonVide(d => d.Contractant.NomJeuneFille);
            }

            // L'adresse
            yield return this.NonNull(d => d.Contractant.Adresse);

            // Le pays
            yield return this.NonNull(d => d.Contractant.Adresse.Pays);
            yield return this.NonNullEtNonVide(d => d.Contractant.Adresse.Pays.Code);

            // Le pays de residence fiscale
            yield return this.NonNull(d => d.Contractant.Adresse.PaysResidenceFiscale);
            yield return this.NonNullEtNonVide(d => d.Contractant.Adresse.PaysResidenceFiscale.Code);

            // La ville
            if (this.ReferentielRepository.Pays.EstFrance(demande.Contractant.Adresse.Pays))
            {
                // A French address must name a referentiel city with a code and also carry the
                // typed city and postal code. For example, an address in France with VilleSaisie
                // filled but Ville null still gets the Ville and Ville.Code rules.
                yield return this.NonNull(d => d.Contractant.Adresse.Ville);
                yield return this.NonNullEtNonVide(d => d.Contractant.Adresse.Ville.Code);
                yield return this.NonNullEtNonVide(d => d.Contractant.Adresse.VilleSaisie);
                yield return this.NonNullEtNonVide(d => d.Contractant.Adresse.CodePostalSaisi);
            }
            else
            {
                // Outside France, only the typed city and postal code are required; no referentiel
                // city is asked for.
                yield return this.NonNullEtNonVide(d => d.Contractant.Adresse.VilleSaisie);
                yield return this.NonNullEtNonVide(d => d.Contractant.Adresse.CodePostalSaisi);
            }

            // L'adresse
            yield return this.NonNullEtNonVide(d => d.Contractant.Adresse.Adresse1);

            // La date de naissance
            yield return this.NonNull(d => d.Contractant.DateNaissance);

            // Le lieu de naissance
            yield return this.NonNull(d => d.Contractant.LieuNaissance);
            // The birth country and its code are required in every case.
            yield return this.NonNull(d => d.Contractant.LieuNaissance.Pays);
            yield return this.NonNullEtNonVide(d => d.Contractant.LieuNaissance.Pays.Code);
            // The referentiel birth city and its code are added only when EstFrance returns true
            // for the birth country.
            if (this.ReferentielRepository.Pays.EstFrance(demande.Contractant.LieuNaissance.Pays))
            {
                yield return this.NonNull(d => d.Contractant.LieuNaissance.Ville);
                yield return this.NonNullEtNonVide(d => d.Contractant.LieuNaissance.Ville.Code);
            }

            // PaysNationalite
            yield return this.NonNull(d => d.Contractant.PaysNationalite);
            yield return this.NonNullEtNonVide(d => d.Contractant.PaysNationalite.Code);

            // La situation familiale
            yield return this.NonNull(d => d.Contractant.SituationFamiliale);
            yield return this.NonNullEtNonVide(d => d.Contractant.SituationFamiliale.Code);

            // La date de debut de situation immobiliere
            yield return this.NonNull(d => d.Contractant.DateSituationImmobiliere);

            // La situation immobilière
            yield return this.NonNull(d => d.Contractant.SituationImmobiliere);
            yield return this.NonNullEtNonVide(d => d.Contractant.SituationImmobiliere.Code);

            // Le contrat de travail
            yield return this.NonNull(d => d.Contractant.ContratTravail);
            yield return this.NonNullEtNonVide(d => d.Contractant.ContratTravail.Code);

            // The employer's business name is required only for contract types the referentiel
            // flags. The check uses ContratTravail as found during enumeration, even if the rule
            // on it above is not met.
            if (this.ReferentielRepository.ContratTravails.EstContratTravailAvecEmployeurObligatoire(demande.Contractant.ContratTravail))
            {
                yield return this.NonNullEtNonVide(d => d.Contractant.RaisonSocialeEmployeur);
            }
            // The professional address is optional but all-or-nothing. No rule is produced while
            // it is empty, and once a trigger field is filled, every field of the block becomes
            // required. AdresseProfessionnelle itself is dereferenced here without a check, so it
            // must exist.
            if (this.ReferentielRepository.Pays.EstFrance(demande.Contractant.AdresseProfessionnelle.Pays))
            {
                // In France, either a first line or a referentiel city starts the block. For
                // example, Adresse1 filled with Ville null still yields the Ville and Ville.Code
                // rules, so the missing city is reported.
                if (!string.IsNullOrEmpty(demande.Contractant.AdresseProfessionnelle.Adresse1) || demande.Contractant.AdresseProfessionnelle.Ville != null)
                {
                    yield return this.NonNullEtNonVide(d => d.Contractant.AdresseProfessionnelle.Adresse1);
                    yield return this.NonNull(d => d.Contractant.AdresseProfessionnelle.Pays);
                    yield return this.NonNullEtNonVide(d => d.Contractant.AdresseProfessionnelle.Pays.Code);
                    yield return this.NonNull(d => d.Contractant.AdresseProfessionnelle.Ville);
                    yield return this.NonNullEtNonVide(d => d.Contractant.AdresseProfessionnelle.Ville.Code);
                    yield return this.NonNullEtNonVide(d => d.Contractant.AdresseProfessionnelle.VilleSaisie);
                    yield return this.NonNullEtNonVide(d => d.Contractant.AdresseProfessionnelle.CodePostalSaisi);
                }
            }
            else
            {
                // Outside France, any of the three typed fields triggers the block. Unlike the
                // French case, the block does not ask for a referentiel city.
                if (!string.IsNullOrEmpty(demande.Contractant.AdresseProfessionnelle.Adresse1) || !string.IsNullOrEmpty(demande.Contractant.AdresseProfessionnelle.VilleSaisie) || !string.IsNullOrEmpty(demande.Contractant.AdresseProfessionnelle.CodePostalSaisi))
                {
                    yield return this.NonNullEtNonVide(d => d.Contractant.AdresseProfessionnelle.Adresse1);
                    yield return this.NonNull(d => d.Contractant.AdresseProfessionnelle.Pays);
                    yield return this.NonNullEtNonVide(d => d.Contractant.AdresseProfessionnelle.Pays.Code);
                    yield return this.NonNullEtNonVide(d => d.Contractant.AdresseProfessionnelle.VilleSaisie);
                    yield return this.NonNullEtNonVide(d => d.Contractant.AdresseProfessionnelle.CodePostalSaisi);
                }
            }

            // La Profession
            yield return this.NonNull(d => d.Contractant.Profession);
            yield return this.NonNullEtNonVide(d => d.Contractant.Profession.Code);

            // Le secteur d'activité
            yield return this.NonNull(d => d.Contractant.SecteurActivite);
            yield return this.NonNullEtNonVide(d => d.Contractant.SecteurActivite.Code);

            // La date de début de la situation professionnel
            yield return NonNull(d => d.Contractant.DateDebutSituationPro);

            // Revenus
            yield return this.NonNull(d => d.Contractant.Revenus);
            // Both the monthly amount and the month count must be strictly positive, so 0 in
            // either fails. The spouse figures below accept 0.
            yield return this.NonNullEtStrictementPositif(d => d.Contractant.Revenus.MontantMensuel);
            yield return this.NonNullEtStrictementPositif(d => d.Contractant.Revenus.NombreMoisPourRevenuAnnuel);

            // RevenusConjoint
            if (this.ReferentielRepository.SituationFamiliales.AConjoint(demande.Contractant.SituationFamiliale))
            {
                // Spouse income is checked only when the family situation has a spouse and a
                // monthly amount was actually entered. A spouse with no RevenusConjoint, or with a
                // null MontantMensuel, gets no income rule at all.
                if (demande.Contractant.RevenusConjoint != null && demande.Contractant.RevenusConjoint.MontantMensuel.HasValue)
                {
                    yield return this.NonNull(d => d.Contractant.RevenusConjoint);
                    // Non-strict check: a spouse monthly amount or month count of 0 is accepted.
                    yield return this.NonNullEtPositif(d => d.Contractant.RevenusConjoint.MontantMensuel);
                    yield return this.NonNullEtPositif(d => d.Contractant.RevenusConjoint.NombreMoisPourRevenuAnnuel);
                }
            }

            // Pour l'accedant à la propriété et le locataire, le montant mensuel de la charge immobilière doit être strictement positif
            if (this.ReferentielRepository.SituationImmobilieres.EstAccessionPropriete(demande.Contractant.SituationImmobiliere) 
                || this.ReferentielRepository.SituationImmobilieres.EstLocataire(demande.Contractant.SituationImmobiliere))
            {
                // For accession or renting, a charge of 0 is rejected, while the owner case below
                // accepts 0. The two housing conditions are evaluated independently, so a
                // situation matching both would produce both rules.
                yield return this.NonNullEtStrictementPositif(d => d.Contractant.MontantMensuelChargeImmobiliere);
            }

            // Pour le propriétaire, le montant minimal mensuel de la charge immobilière est de 0
            if (this.ReferentielRepository.SituationImmobilieres.EstProprietaire(demande.Contractant.SituationImmobiliere))
            {
                yield return this.NonNullEtPositif(d => d.Contractant.MontantMensuelChargeImmobiliere);
            }
        }

        /// <summary>
        /// Retourne les conditions à appliquer pour une personne morale
        /// </summary>
        /// <param name="demande">Demande de saving</param>
        /// <returns>Propriétés obligatoires</returns>
        protected IEnumerable<IProprieteObligatoire> PourPersonneMorale(IDemande demande)
        {
            // La forme juridique
            yield return this.NonNull(d => d.Contractant.FormeJuridique);
            // The company set starts directly with the legal form. Unlike the two person sets, it
            // asks for no type, civility, birth or income data.
            yield return this.NonNullEtNonVide(d => d.Contractant.FormeJuridique.Code);

            // La raison sociale
            yield return this.NonNullEtNonVide(d => d.Contractant.RaisonSociale);

            // SIRENCode
            yield return this.NonNullEtNonVide(d => d.Contractant.SIRENCode);

            // Nombre d'employé strictement positif
            yield return this.NonNullEtStrictementPositif(d => d.Contractant.NbEmploye);

            // La date de création
            yield return this.NonNull(d => d.Contractant.DateCreationEntreprise);

            // Le code APE
            yield return this.NonNull(d => d.Contractant.CodeApe);
            yield return this.NonNullEtNonVide(d => d.Contractant.CodeApe.Code);

            // la ville RCS
            yield return this.NonNull(d => d.Contractant.VilleRCS);
            // The RCS city is a referentiel object, checked for presence and then for a non-empty
            // code.
            yield return this.NonNullEtNonVide(d => d.Contractant.VilleRCS.Code);

            // Le montant du capital  doit être superieur ou égal à 0
            yield return this.NonNullEtPositif(d => d.Contractant.MontantCapital);

            // L'addresse
            yield return this.NonNull(d => d.Contractant.Adresse);

            // Le pays
            yield return this.NonNullEtNonVide(d => d.Contractant.Adresse.Pays);
            // The country code must be filled before EstFrance chooses between the two address
            // forms below.
            yield return this.NonNullEtNonVide(d => d.Contractant.Adresse.Pays.Code);

            // La ville
            if (this.ReferentielRepository.Pays.EstFrance(demande.Contractant.Adresse.Pays))
            {
                // Same France/abroad split as in PourParticulier: a referentiel city plus typed
                // city and postal code in France, typed fields only elsewhere.
                yield return this.NonNull(d => d.Contractant.Adresse.Ville);
                yield return this.NonNullEtNonVide(d => d.Contractant.Adresse.Ville.Code);
                yield return this.NonNullEtNonVide(d => d.Contractant.Adresse.VilleSaisie);
                yield return this.NonNullEtNonVide(d => d.Contractant.Adresse.CodePostalSaisi);
            }
            else
            {
                yield return this.NonNullEtNonVide(d => d.Contractant.Adresse.VilleSaisie);
                yield return this.NonNullEtNonVide(d => d.Contractant.Adresse.CodePostalSaisi);
            }

            // L'adresse
            yield return this.NonNullEtNonVide(d => d.Contractant.Adresse.Adresse1);

            // Informations juridiques

            // Informations sur nature du bénéficiaire effectif condition 1 : le type de beneficiaire effectif est obligatoire
            yield return NonNull(d => d.Contractant.BeneficiairesEffectifs.Type);

            // The beneficial-owner Type is read here, during enumeration. Only
            // EntiteFermeeConnueSansActionnariat adds the legal-entity owner's business name and
            // SIREN; any other type adds nothing more.
            if (demande.Contractant.BeneficiairesEffectifs.Type == TypeBeneficiairesEffectifs.EntiteFermeeConnueSansActionnariat)
            {
                // La raison sociale du beneficiaire effectif assurance personne morale
                yield return NonNullEtNonVide(d => d.Contractant.BeneficiairesEffectifs.BeneficiaireEffectifPersonneMorale.RaisonSociale);

                // SIRENCode du beneficiaire effectif assurance personne morale
                yield return NonNullEtNonVide(d => d.Contractant.BeneficiairesEffectifs.BeneficiaireEffectifPersonneMorale.Siren);
            }

            // Pays d'immatriculation
            yield return NonNullEtNonVide(d => d.Contractant.PaysImmatriculation);
            // The registration country and its code are required for companies and PPNS, but not
            // in PourParticulier.
            yield return NonNullEtNonVide(d => d.Contractant.PaysImmatriculation.Code);
        }

        /// <summary>
        /// Retourne les conditions à appliquer pour une PPNS
        /// </summary>
        /// <param name="demande">Demande de saving</param>
        /// <returns>Proprietes Obligatoires</returns>
        // ReSharper disable once CyclomaticComplexity
        protected IEnumerable<IProprieteObligatoire> PourPersonnePhysiqueNonSalariee(IDemande demande)
        {
            // Le type contractant
            yield return this.NonNull(d => d.Contractant.TypeContractant);
            // Same type and civility rules as the particulier set. The SIREN rule that follows is
            // specific to this set among the two person sets.
            yield return this.NonNullEtNonVide(d => d.Contractant.TypeContractant.Code);

            // La civilite
            yield return this.NonNull(d => d.Contractant.Civilite);
            yield return this.NonNullEtNonVide(d => d.Contractant.Civilite.Code);

            // Le prenom
            yield return this.NonNullEtNonVide(d => d.Contractant.Prenom);

            // Le nom
            yield return this.NonNullEtNonVide(d => d.Contractant.Nom);

            // Le nom de jeune fille
            if (this.ReferentielRepository.Civilites.EstMadame(demande.Contractant.Civilite))
            {
                yield return this.NonNullEtNonVide(d => d.Contractant.NomJeuneFille);
            }

            // SIRENCode
            yield return this.NonNullEtNonVide(d => d.Contractant.SIRENCode);

            // L'adresse
            yield return this.NonNull(d => d.Contractant.Adresse);

            // Le pays
            yield return this.NonNullEtNonVide(d => d.Contractant.Adresse.Pays);
            // The country code must be filled before the France test below picks the city rules.
            yield return this.NonNullEtNonVide(d => d.Contractant.Adresse.Pays.Code);

            // La ville
            if (this.ReferentielRepository.Pays.EstFrance(demande.Contractant.Adresse.Pays))
            {
                // Unlike the other two sets, a French address here needs only the referentiel city
                // and its code, not the typed city and postal code. Abroad, only the typed fields
                // are required.
                yield return this.NonNull(d => d.Contractant.Adresse.Ville);
                yield return this.NonNullEtNonVide(d => d.Contractant.Adresse.Ville.Code);
            }
            else
            {
                yield return this.NonNullEtNonVide(d => d.Contractant.Adresse.VilleSaisie);
                yield return this.NonNullEtNonVide(d => d.Contractant.Adresse.CodePostalSaisi);
            }

            // L'adresse
            yield return this.NonNullEtNonVide(d => d.Contractant.Adresse.Adresse1);

            // Le code APE
            yield return this.NonNull(d => d.Contractant.CodeApe);
            yield return this.NonNullEtNonVide(d => d.Contractant.CodeApe.Code);

            // La date de naissance
            yield return this.NonNull(d => d.Contractant.DateNaissance);

            // Le lieu de naissance
            yield return this.NonNull(d => d.Contractant.LieuNaissance);
            yield return this.NonNull(d => d.Contractant.LieuNaissance.Pays);
            yield return this.NonNullEtNonVide(d => d.Contractant.LieuNaissance.Pays.Code);
            // The birth city is required from the referentiel only when the birth country is
            // France, as in PourParticulier.
            if (this.ReferentielRepository.Pays.EstFrance(demande.Contractant.LieuNaissance.Pays))
            {
                yield return this.NonNull(d => d.Contractant.LieuNaissance.Ville);
                yield return this.NonNullEtNonVide(d => d.Contractant.LieuNaissance.Ville.Code);
            }

            // PaysNationalite
            yield return this.NonNull(d => d.Contractant.PaysNationalite);
            yield return this.NonNullEtNonVide(d => d.Contractant.PaysNationalite.Code);

            // La situation familiale
            yield return this.NonNull(d => d.Contractant.SituationFamiliale);
            yield return this.NonNullEtNonVide(d => d.Contractant.SituationFamiliale.Code);

            // La date de debut de situation immobiliere
            yield return this.NonNull(d => d.Contractant.DateSituationImmobiliere);

            // La situation immobilière
            yield return this.NonNull(d => d.Contractant.SituationImmobiliere);
            yield return this.NonNullEtNonVide(d => d.Contractant.SituationImmobiliere.Code);

            // Le contrat de travail
            yield return this.NonNull(d => d.Contractant.ContratTravail);
            yield return this.NonNullEtNonVide(d => d.Contractant.ContratTravail.Code);

            // La Profession
            yield return this.NonNull(d => d.Contractant.Profession);
            yield return this.NonNullEtNonVide(d => d.Contractant.Profession.Code);

            // Le secteur d'activité
            yield return this.NonNull(d => d.Contractant.SecteurActivite);
            yield return this.NonNullEtNonVide(d => d.Contractant.SecteurActivite.Code);

            // La date de début de la situation professionnel
            yield return this.NonNull(d => d.Contractant.DateDebutSituationPro);

            // The employer rule and the all-or-nothing professional address block use the same
            // conditions as in PourParticulier, but here they come after the profession and sector
            // rules.
            if (this.ReferentielRepository.ContratTravails.EstContratTravailAvecEmployeurObligatoire(demande.Contractant.ContratTravail))
            {
                yield return this.NonNullEtNonVide(d => d.Contractant.RaisonSocialeEmployeur);
            }
            if (this.ReferentielRepository.Pays.EstFrance(demande.Contractant.AdresseProfessionnelle.Pays))
            {
                // In France, a first line or a referentiel city triggers all seven address rules
                // below.
                if (!string.IsNullOrEmpty(demande.Contractant.AdresseProfessionnelle.Adresse1) || demande.Contractant.AdresseProfessionnelle.Ville != null)
                {
                    yield return this.NonNullEtNonVide(d => d.Contractant.AdresseProfessionnelle.Adresse1);
                    yield return this.NonNull(d => d.Contractant.AdresseProfessionnelle.Pays);
                    yield return this.NonNullEtNonVide(d => d.Contractant.AdresseProfessionnelle.Pays.Code);
                    yield return this.NonNull(d => d.Contractant.AdresseProfessionnelle.Ville);
                    yield return this.NonNullEtNonVide(d => d.Contractant.AdresseProfessionnelle.Ville.Code);
                    yield return this.NonNullEtNonVide(d => d.Contractant.AdresseProfessionnelle.VilleSaisie);
                    yield return this.NonNullEtNonVide(d => d.Contractant.AdresseProfessionnelle.CodePostalSaisi);
                }
            }
            else
            {
                // Abroad, any typed field triggers the five rules below, which need no referentiel
                // city.
                if (!string.IsNullOrEmpty(demande.Contractant.AdresseProfessionnelle.Adresse1) || !string.IsNullOrEmpty(demande.Contractant.AdresseProfessionnelle.VilleSaisie) || !string.IsNullOrEmpty(demande.Contractant.AdresseProfessionnelle.CodePostalSaisi))
                {
                    yield return this.NonNullEtNonVide(d => d.Contractant.AdresseProfessionnelle.Adresse1);
                    yield return this.NonNull(d => d.Contractant.AdresseProfessionnelle.Pays);
                    yield return this.NonNullEtNonVide(d => d.Contractant.AdresseProfessionnelle.Pays.Code);
                    yield return this.NonNullEtNonVide(d => d.Contractant.AdresseProfessionnelle.VilleSaisie);
                    yield return this.NonNullEtNonVide(d => d.Contractant.AdresseProfessionnelle.CodePostalSaisi);
                }
            }

            // Revenus
            yield return this.NonNull(d => d.Contractant.Revenus);
            // As for a particulier, a monthly income or month count of 0 fails.
            yield return this.NonNullEtStrictementPositif(d => d.Contractant.Revenus.MontantMensuel);
            yield return this.NonNullEtStrictementPositif(d => d.Contractant.Revenus.NombreMoisPourRevenuAnnuel);

            // RevenusConjoint
            if (this.ReferentielRepository.SituationFamiliales.AConjoint(demande.Contractant.SituationFamiliale))
            {
                // As in PourParticulier, spouse income rules appear only for a family situation
                // with a spouse and a spouse monthly amount that has a value.
                if (demande.Contractant.RevenusConjoint != null && demande.Contractant.RevenusConjoint.MontantMensuel.HasValue)
                {
                    yield return this.NonNull(d => d.Contractant.RevenusConjoint);
                    yield return this.NonNullEtPositif(d => d.Contractant.RevenusConjoint.MontantMensuel);
                    yield return this.NonNullEtPositif(d => d.Contractant.RevenusConjoint.NombreMoisPourRevenuAnnuel);
                }
            }

            // Pour l'accedant à la propriété et le locataire, le montant minimal mensuel de la charge immobilière est de 0
            if (this.ReferentielRepository.SituationImmobilieres.EstAccessionPropriete(demande.Contractant.SituationImmobiliere)
                || this.ReferentielRepository.SituationImmobilieres.EstLocataire(demande.Contractant.SituationImmobiliere))
            {
                // Unlike PourParticulier, accession and renting use the non-strict check here, so
                // a charge of 0 passes. The owner block below yields the same kind of rule.
                yield return this.NonNullEtPositif(d => d.Contractant.MontantMensuelChargeImmobiliere);
            }

            // Pour le propriétaire, le montant minimal mensuel de la charge immobilière est de 0
            if (this.ReferentielRepository.SituationImmobilieres.EstProprietaire(demande.Contractant.SituationImmobiliere))
            {
                yield return this.NonNullEtPositif(d => d.Contractant.MontantMensuelChargeImmobiliere);
            }

            // Informations juridiques

            // Pays d'immatriculation
            yield return NonNullEtNonVide(d => d.Contractant.PaysImmatriculation);
            // Last rule of the PPNS set; the caller's Concat appends the common rules after it.
            yield return NonNullEtNonVide(d => d.Contractant.PaysImmatriculation.Code);
        }

        /// <summary>
        /// Retourne les conditions à appliquer pour commun
        /// </summary>
        /// <param name="demande">Demande de saving</param>
        /// <returns>Propriétés obligatoires</returns>
        protected IEnumerable<IProprieteObligatoire> Commun(IDemande demande)
        {
            // La banque
            yield return this.NonNull(d => d.Contractant.CoordonneesBancaires);
            // The account holder and the date from which the account has been held are required
            // for every tiers type.
            yield return this.NonNullEtNonVide(d => d.Contractant.CoordonneesBancaires.Titulaire);
            yield return this.NonNull(d => d.Contractant.CoordonneesBancaires.DansCetteBanqueDepuis);

            // Le code banque
            yield return this.NonNull(d => d.Contractant.CoordonneesBancaires.CodeBanque);
            // The IBAN rule that follows is skipped when the tariff has another third-party payer.
            // Otherwise the IBAN must be filled, and 27 is passed as the required string size.
            yield return this.NonNullEtNonVide(d => d.Contractant.CoordonneesBancaires.CodeBanque.Code);

            // l'I-BAN
            if (!demande.Tarif.AutreTiersPayeur)
            {
                // Longueur IBAN 27 imposée en fonction du paramétrage France Uniquement
                yield return this.NonNullEtNonVideEtTailleStringDefinie(d => d.Contractant.CoordonneesBancaires.Iban, 27);
            }

            // L'adresse email
            yield return this.NonNullEtNonVide(d => d.Contractant.AdresseEmail);

            // Le numéro de portable
            yield return this.NonNullEtNonVide(d => d.Contractant.TelPortable);

            // ParamRib (STOP RIB) est à non : Les composant du RIB sont obligatoires.
            if (string.Equals(this.ReferentielRepository.ParametreContainer.StopRIB.Value, "NON"))
            {
                // Les composants du RIB
                if (!string.IsNullOrEmpty(demande.Contractant.CoordonneesBancaires.CodeGuichet)
                    || !string.IsNullOrEmpty(demande.Contractant.CoordonneesBancaires.NumeroCompte)
                    || !string.IsNullOrEmpty(demande.Contractant.CoordonneesBancaires.CleRIB))
                {
                    // This block is reached only when StopRIB equals "NON" under the ordinal,
                    // case-sensitive string.Equals. The RIB components are then optional but
                    // all-or-nothing: filling any one of branch code, account number or key
                    // requires all three. Any other value, including "non", takes the other
                    // branch, which requires the BIC code instead.
                    yield return this.NonNullEtNonVide(d => d.Contractant.CoordonneesBancaires.CodeGuichet);
                    yield return this.NonNullEtNonVide(d => d.Contractant.CoordonneesBancaires.NumeroCompte);
                    yield return this.NonNullEtNonVide(d => d.Contractant.CoordonneesBancaires.CleRIB);
                }
            }
            else
            {
                // ParamRib (STOP RIB) est OUI : le code BIC est obligatoire
                yield return this.NonNullEtNonVide(d => d.Contractant.CoordonneesBancaires.Bic.Code);
            }
        }
    }
}
