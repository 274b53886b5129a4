/*
 * Keeps the contractant's list of beneficial owners who are natural persons consistent with its
 * declaration type, and supplies per-field metadata for editing them. The public methods take an
 * IDemande and change its Contractant.BeneficiairesEffectifs in place, recording declaration-type
 * changes through a PropertyChangerResult. Adding and removing keep each person's Index equal to
 * its position in the list, which the metadata lookup and the next add rely on. For
 * private-company contractants with an "Autres" declaration, a first person can be created
 * automatically, and persons flagged as dirigeant are refilled from the co-contractant. Only Nom,
 * Prenom and PourcentageDetention are treated as mandatory.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;
using Pribenia.Telefi.Client.Infrastructure.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.Reflection;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects;
using Common.Logging;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageBeneficiairesEffectifs
{
    /// <summary>
    /// Registered under its own class type, so consumers depend on PiloteBeneficiairesEffectifs
    /// directly rather than on an interface.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Instance, ComponentServiceType.Self)]
    public class PiloteBeneficiairesEffectifs
    {
        /// <summary>
        /// Gives access to the referential, used here only to decide whether a contractant type is
        /// a private company.
        /// </summary>
        private readonly IReferentielRepository ReferentielRepository;

        public PiloteBeneficiairesEffectifs(IReferentielRepository referentielRepository)
        {
            // Rejected at construction so later method calls do not need to check it.
            if (referentielRepository == null) throw new ArgumentNullException("referentielRepository");
            this.ReferentielRepository = referentielRepository;
        }

        #region Méthodes publiques

        /// <summary>
        /// Copie les données du dirigeant si nécessaire
        /// </summary>
        /// <param name="demande">Demande</param>
        public void CopieDonneesDirigeantSiNecessaire(IDemande demande)
        {
            // Passes a fresh, unshared result so callers that do not track property changes can
            // still apply the rule.
            CopieDonneesDirigeantSiNecessaire(demande, new PropertyChangerResult());
        }

        /// <summary>
        /// Copie les données du dirigeant si nécessaire
        /// </summary>
        /// <param name="demande">Demande</param>
        /// <param name="proprietesChangees">Propriétés changées</param>
        public void CopieDonneesDirigeantSiNecessaire(IDemande demande, PropertyChangerResult proprietesChangees)
        {
            // Both arguments are checked before any work, so a null argument throws
            // ArgumentNullException even when the contractant is not a private company.
            if (demande == null) throw new ArgumentNullException("demande");
            if (proprietesChangees == null) throw new ArgumentNullException("proprietesChangees");

            // Contractant types other than private companies are left untouched.
            if (this.ReferentielRepository.TypesContractant.EstEntreprisePrivee(demande.Contractant.TypeContractant))
            {
                // Copying happens only for an "Autres" declaration; any other type, or null,
                // returns without changes.
                if (demande.Contractant.BeneficiairesEffectifs.Type != TypeBeneficiairesEffectifs.Autres) return;

                // Every person flagged as dirigeant receives the same co-contractant data, so two
                // flagged entries end up with identical identity fields.
                foreach (var beneficiaireEffectif in demande.Contractant.BeneficiairesEffectifs.BeneficiairesEffectifsPersonnesPhysiques)
                {
                    if (beneficiaireEffectif.EstDirigeant)
                    {
                        // Overwrites whatever was entered for this person each time the method
                        // runs.
                        CopieDonneesDirigeant(beneficiaireEffectif, demande.CoContractant);
                    }
                }
            }
        }

        /// <summary>
        /// Ajoute un premier bénéficiaire effectif si nécessaire
        /// </summary>
        /// <param name="demande">Demande</param>
        /// <param name="proprietesChangees">Propriétés changées</param>
        public void AjoutePremierBeneficiaireEffectifSiNecessaire(IDemande demande, PropertyChangerResult proprietesChangees)
        {
            if (demande == null) throw new ArgumentNullException("demande");
            if (proprietesChangees == null) throw new ArgumentNullException("proprietesChangees");

            // Same private-company gate as the copy rule.
            if (this.ReferentielRepository.TypesContractant.EstEntreprisePrivee(demande.Contractant.TypeContractant))
            {
                // A first person is added only for an "Autres" declaration with an empty list;
                // once one exists, repeated calls add nothing.
                if (demande.Contractant.BeneficiairesEffectifs.Type == TypeBeneficiairesEffectifs.Autres && demande.Contractant.BeneficiairesEffectifs.BeneficiairesEffectifsPersonnesPhysiques.Count == 0)
                {
                    this.AjouterNouveauBeneficiaireEffectif(demande, proprietesChangees);
               }
            }
        }

        /// <summary>
        /// Ajoute un nouveau bénéficiaire effectif
        /// </summary>
        /// <param name="demande">Demande</param>
        /// <param name="result">Résultat des propriétés modifiées</param>
        /// <returns>Nouveau bénéficiaire effectif</returns>
        public IBeneficiaireEffectifPersonnePhysique AjouterNouveauBeneficiaireEffectif(IDemande demande, PropertyChangerResult result)
        {
            // Read before the Add, so the new person's Index equals its position: with two
            // existing persons the new one gets Index 2 and is stored at position 2.
            var index = demande.Contractant.BeneficiairesEffectifs.BeneficiairesEffectifsPersonnesPhysiques.Count;
            // Flagged as coming from the client side.
            var beneficiaireEffectif = new BeneficiaireEffectifPersonnePhysiqueLocal { Index = index, EstSourceClient = true };
            // Appended at the end of the list, which matches the Index computed above.
            demande.Contractant.BeneficiairesEffectifs.BeneficiairesEffectifsPersonnesPhysiques.Add(beneficiaireEffectif);

            // Le type de déclaration passe forcément en "Autres"
            result.ChangePropertyWithNotificationIfNecessary(d => d.Contractant.BeneficiairesEffectifs.Type, demande, TypeBeneficiairesEffectifs.Autres);

            // Returned so the caller can fill in the new person directly.
            return beneficiaireEffectif;
        }

        /// <summary>
        /// Supprime un bénéficiaire effectif
        /// </summary>
        /// <param name="demande">Demande</param>
        /// <param name="index">Index du bénéficiaire à supprimer</param>
        /// <param name="result">Résultat des propriétés modifiées</param>
        public void SupprimerBeneficiaireEffectif(IDemande demande, int index, PropertyChangerResult result)
        {
            // An out-of-range index leaves both the list and the declaration type unchanged and
            // throws nothing.
            if (demande.Contractant.BeneficiairesEffectifs.BeneficiairesEffectifsPersonnesPhysiques.IsIndexInRange(index))
            {
                demande.Contractant.BeneficiairesEffectifs.BeneficiairesEffectifsPersonnesPhysiques.RemoveAt(index);

                // Renumbers the remaining persons so Index matches position again. For example,
                // removing index 1 from Index 0, 1, 2 gives the former third person Index 1.
                // Without this step, AjouterNouveauBeneficiaireEffectif could assign an Index
                // already in use.
                for (int i = 0; i < demande.Contractant.BeneficiairesEffectifs.BeneficiairesEffectifsPersonnesPhysiques.Count; i++)
                {
                    demande.Contractant.BeneficiairesEffectifs.BeneficiairesEffectifsPersonnesPhysiques[i].Index = i;
                }

                if (demande.Contractant.BeneficiairesEffectifs.BeneficiairesEffectifsPersonnesPhysiques.Count == 0)
                {
                    // Removing the last person clears the declaration type to null rather than
                    // leaving "Autres" with no one declared.
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Contractant.BeneficiairesEffectifs.Type, demande, (TypeBeneficiairesEffectifs?)null);
                }
            }
        }

        /// <summary>
        /// Retourne les métadonnées de la personne physique indiquée en paramètre
        /// </summary>
        /// <param name="demande">Demande</param>
        /// <param name="index">Index du bénéficiaire</param>
        /// <param name="propertiesPaths">Chemins des propriétés de la personne physique</param>
        /// <returns>Métadonnées concernées</returns>
        public ExpressionPropertyMultiTypeContainer<IMetaDonneesPropriete<IBeneficiaireEffectifPersonnePhysique>> GetPersonnePhysiqueMetaDonnees(IDemande demande, int index, IEnumerable<Expression<Func<IBeneficiaireEffectifPersonnePhysique, object>>> propertiesPaths)
        {
            // Returned empty when the index is out of range, so callers get no metadata instead of
            // an exception.
            var metaDonnees = new ExpressionPropertyMultiTypeContainer<IMetaDonneesPropriete<IBeneficiaireEffectifPersonnePhysique>>();

            if (demande.Contractant.BeneficiairesEffectifs.BeneficiairesEffectifsPersonnesPhysiques.IsIndexInRange(index))
            {
                var beneficiaireEffectifPersonnePhysique = demande.Contractant.BeneficiairesEffectifs.BeneficiairesEffectifsPersonnesPhysiques[index];
                // Each requested path yields one entry; paths other than the three mandatory
                // fields get false for both flags.
                foreach (var propertyPath in propertiesPaths)
                {
                    var estObligatoire = EstObligatoire(propertyPath);
                    // Evaluated against the person's current values, so the flag reflects what is
                    // filled at call time.
                    var estObligatoireEtSaisie = EstObligatoireEtSaisie(beneficiaireEffectifPersonnePhysique, propertyPath);

                    metaDonnees.Add(propertyPath, new MetaDonneesPropriete<IBeneficiaireEffectifPersonnePhysique>(propertyPath, estObligatoire, estObligatoireEtSaisie));
                }
            }

            return metaDonnees;
        }

        #endregion

        #region Méthodes privées

        /// <summary>
        /// Created during static initialisation, where GetCurrentMethod is the type initialiser, so
        /// DeclaringType is this class.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Copie les données du dirigeant dans les propriétés du bénéficiaire effectif
        /// </summary>
        /// <param name="beneficiaireEffectif">Bénéficiaire effectif</param>
        /// <param name="dirigeant">Dirigeant</param>
        private void CopieDonneesDirigeant(IBeneficiaireEffectifPersonnePhysique beneficiaireEffectif, ICoContractant dirigeant)
        {
            Logger.Trace(string.Format("Copie des données du dirigeant dans le bénéficiaire effectif #{0}", beneficiaireEffectif.Index));

            // Each field is overwritten even when the co-contractant's value is null or empty,
            // which erases earlier input.
            beneficiaireEffectif.Civilite = dirigeant.Civilite;
            beneficiaireEffectif.Nom = dirigeant.Nom;
            beneficiaireEffectif.NomJeuneFille = dirigeant.NomJeuneFille;
            beneficiaireEffectif.Prenom = dirigeant.Prenom;
            // The birthplace is copied field by field into the person's existing LieuNaissance
            // object, which therefore must not be null; the two persons do not share one
            // LieuNaissance instance afterwards.
            beneficiaireEffectif.LieuNaissance.CodePostalSaisi = dirigeant.LieuNaissance.CodePostalSaisi;
            beneficiaireEffectif.LieuNaissance.Pays = dirigeant.LieuNaissance.Pays;
            beneficiaireEffectif.LieuNaissance.Ville = dirigeant.LieuNaissance.Ville;
            beneficiaireEffectif.LieuNaissance.VilleSaisie = dirigeant.LieuNaissance.VilleSaisie;
            beneficiaireEffectif.DateNaissance = dirigeant.DateNaissance;
        }
        
        /// <summary>
        /// Possède les chemins de la propriété Nom de IBeneficiaireEffectifPersonnePhysique
        /// </summary>
        private static readonly PropertyPathInfo NomPropertyPathInfo = PropertyPathInfo.Create((Expression<Func<IBeneficiaireEffectifPersonnePhysique, object>>)(beneficiaireEffectif => beneficiaireEffectif.Nom));
        
        /// <summary>
        /// Possède les chemins de la propriété Prenom de IBeneficiaireEffectifPersonnePhysique
        /// </summary>
        private static readonly PropertyPathInfo PrenomPropertyPathInfo = PropertyPathInfo.Create((Expression<Func<IBeneficiaireEffectifPersonnePhysique, object>>)(beneficiaireEffectif => beneficiaireEffectif.Prenom));
        
        /// <summary>
        /// Possède les chemins de la propriété PourcentageDetention de IBeneficiaireEffectifPersonnePhysique
        /// </summary>
        private static readonly PropertyPathInfo PourcentageDetentionPropertyPathInfo = PropertyPathInfo.Create((Expression<Func<IBeneficiaireEffectifPersonnePhysique, object>>)(beneficiaireEffectif => beneficiaireEffectif.PourcentageDetention));
        
        /// <summary>
        /// Retourne si la propriété est obligatoire ou non
        /// </summary>
        /// <param name="propertyPath">Chemin de la propriété</param>
        /// <returns>True si obligatoire</returns>
        private bool EstObligatoire(Expression<Func<IBeneficiaireEffectifPersonnePhysique, object>> propertyPath)
        {
            // Built from the caller's expression and compared, using PropertyPathInfo's ==
            // operator, with the three static paths created once when the type loads.
            var propertyPathInfoIndex = PropertyPathInfo.Create(propertyPath);
            // Exactly three fields are mandatory: Nom, Prenom and PourcentageDetention.
            return (propertyPathInfoIndex == NomPropertyPathInfo)
                   || (propertyPathInfoIndex == PrenomPropertyPathInfo)
                   || (propertyPathInfoIndex == PourcentageDetentionPropertyPathInfo);
        }
        
        /// <summary>
        /// Retourne si la propriété est obligatoire et saisie ou non
        /// </summary>
        /// <param name="beneficiaireEffectifPersonnePhysique">Bénéficiaire effectif personne physique</param>
        /// <param name="propertyPath">Chemin de la propriété</param>
        /// <returns>True si obligatoire et saisie</returns>
        private bool EstObligatoireEtSaisie(IBeneficiaireEffectifPersonnePhysique beneficiaireEffectifPersonnePhysique, Expression<Func<IBeneficiaireEffectifPersonnePhysique, object>> propertyPath)
        {
            // A non-mandatory path or a null person reports false, so "filled" can only be true
            // for a mandatory field.
            if (!EstObligatoire(propertyPath) || beneficiaireEffectifPersonnePhysique == null)
            {
                return false;
            }

            // Built again here because EstObligatoire does not return the path info it created.
            var propertyPathInfoIndex = PropertyPathInfo.Create(propertyPath);

            if (propertyPathInfoIndex == NomPropertyPathInfo)
            {
                // A whitespace-only name counts as filled, since only null and empty strings are
                // rejected.
                return !string.IsNullOrEmpty(beneficiaireEffectifPersonnePhysique.Nom);
            }

            if (propertyPathInfoIndex == PrenomPropertyPathInfo)
            {
                return !string.IsNullOrEmpty(beneficiaireEffectifPersonnePhysique.Prenom);
            }

            if (propertyPathInfoIndex == PourcentageDetentionPropertyPathInfo)
            {
                // Any value, including 0, counts as filled; only a missing value fails.
                return beneficiaireEffectifPersonnePhysique.PourcentageDetention.HasValue;
            }

            // Fallback for a mandatory path that matches none of the checks above, which the
            // three-path list in EstObligatoire does not produce.
            return true;
        }

        #endregion
    }
}
