using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Pribenia.Telefi.Bo.PolPrix;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects;
using Common.Logging;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrestation
{
    /// <summary>
    ///     Service servant à piloter le comportement lié aux politiques de prestation.
    /// </summary>
    public partial class PilotePolitiquePrestation
    {
        /// <summary>
        ///     Vérifie si les flags powerFieldBo concernant la LA11 sans entretien doivent être mis à jours.
        /// </summary>
        /// <param name="demande">La demande à considérer.</param>
        /// <param name="metaDonneesManipulateur">Le manipulateur permettant de modifier les flags.</param>
        /// <param name="result">Indique les PowerFields ayant étés modifiés.</param>
        /// <returns>TRUE si des changements ont été apportés, FALSe autrement.</returns>
        private bool
            MiseAJourFlagLA11SansEntretienSiNecessaire(IDemande demande,
                IMetaDonneesPolitiquePrestationManipulateur metaDonneesManipulateur, PropertyChangerResult result)
        {
            // Without a current service policy, every flag is left as it is, including stale ones.
            if (!demande.MetaDonneesPolitiquePrestation.APolitiquePrestationEnCours)
                return false;

            if (!ReferentielRepository.CategoriesAffaire.EstAssocieeALa11(
                demande.MetaDonneesPolitiquePrestation.CategorieAffaire))
            {
                // The category is not tied to LA11, so a flag left set from an earlier category is
                // cleared. If it is already false, nothing is reported.
                if (demande.MetaDonneesPolitiquePrestation.EstAffaireLa11SansEntretien)
                {
                    metaDonneesManipulateur.EstAffaireLa11SansEntretien = false;
                    result.AddPropertyChange(d => d.MetaDonneesPolitiquePrestation.EstAffaireLa11SansEntretien);
                    return true;
                }

                return false;
            }

            var aPrestationDeMaintenanceSelectionnee =
                demande.MetaDonneesPolitiquePrestation.EtatEnCours.Any(
                    prestationEtat => prestationEtat.Metadata.ContientUnePrestationDeFamilleMaintenance &&
                                      prestationEtat.EstSelectionnee);

            //Est-ce que le contrat a une prestation RPU?
            var aPrestationRPUSelectionnee = demande.MetaDonneesPolitiquePrestation.EtatEnCours.Any(
                prestationEtat => prestationEtat.Metadata.ContientUnePrestationDeFamilleRPU &&
                                  prestationEtat.EstSelectionnee);

            //Véhicule est KIA ou HYUNDAI et neuf
            var vehiculeKiaOuHyundaiNeuf = ReferentielRepository.EtatsVehicule.EstNeuf(demande.Bien.EtatVehicule) &&
                                           (Equals(demande.Bien.Marque, ReferentielRepository.Marques.Kia) ||
                                            Equals(demande.Bien.Marque, ReferentielRepository.Marques.Hyundai));

            var aPrestationGLDSelectionnee = demande.MetaDonneesPolitiquePrestation.EtatEnCours.Any(
                prestationEtat => prestationEtat.Metadata.ContientUnePrestationDeFamilleGLD &&
                                  prestationEtat.EstSelectionnee);
            // A new Kia or Hyundai vehicle counts as having the extended warranty selected even
            // when no warranty option is chosen, so it disables the manufacturer warranty
            // shortfall check below.
            aPrestationGLDSelectionnee |= vehiculeKiaOuHyundaiNeuf;

            var aDefinitionGarantieConstructeurEtGarantieConstructeurApplicable =
                demande.Tarif.Duree.HasValue && demande.Bien.GarantieConstructeur.HasValue;

            // True only when both the financing duration and the manufacturer warranty are known,
            // no extended warranty counts as selected, and the warranty is shorter than the
            // duration. For example, a 24 warranty against a 48 duration gives true, while 48
            // against 48 gives false. Any missing value gives false.
            var aGarantieConstructeurMoinsMaintenance =
                aDefinitionGarantieConstructeurEtGarantieConstructeurApplicable
                    ? aPrestationGLDSelectionnee
                        ? false
                        : demande.Bien.GarantieConstructeur.Value < demande.Tarif.Duree.GetValueOrDefault()
                    : false;

            // The business is flagged as LA11 without maintenance only when none of these holds:
            // maintenance is selected, or roadside assistance is selected with extended warranty,
            // or roadside assistance is selected and the manufacturer warranty covers the whole
            // duration.
            var conditionAffaireLA11SansEntretien = (aPrestationDeMaintenanceSelectionnee ||
                                                     (aPrestationRPUSelectionnee && aPrestationGLDSelectionnee) ||
                                                     (aPrestationRPUSelectionnee &&
                                                      !aGarantieConstructeurMoinsMaintenance)) == false;

            // The flag is written only when the computed value differs from the current one, so
            // the method returns true only for a real change. Like the other flag updates, this
            // path records the property in result.
            if (demande.MetaDonneesPolitiquePrestation.EstAffaireLa11SansEntretien !=
                conditionAffaireLA11SansEntretien)
            {
                metaDonneesManipulateur.EstAffaireLa11SansEntretien = conditionAffaireLA11SansEntretien;
                result.AddPropertyChange(d => d.MetaDonneesPolitiquePrestation.EstAffaireLa11SansEntretien);
                return true;
            }

            return false;
        }

        /// <summary>
        ///     Vérifie si les flags powerFieldBo concernant la LA11 avec entretien doivent être mis à jours.
        /// </summary>
        /// <param name="demande">La demande à considérer.</param>
        /// <param name="metaDonneesManipulateur">Le manipulateur permettant de modifier les flags.</param>
        /// <param name="result">Indique les PowerFields ayant étés modifiés.</param>
        /// <returns>TRUE si des changements ont été apportés, FALSe autrement.</returns>
        private bool
            MiseAJourFlagLA11EntetienObligatoire(IDemande demande,
                IMetaDonneesPolitiquePrestationManipulateur metaDonneesManipulateur, PropertyChangerResult result)
        {
            if (!demande.MetaDonneesPolitiquePrestation.APolitiquePrestationEnCours)
                return false;

            if (!ReferentielRepository.CategoriesAffaire.EstAssocieeALa11(
                demande.MetaDonneesPolitiquePrestation.CategorieAffaire))
            {
                // This mirrors the clearing done for LA11 without maintenance.
                if (demande.MetaDonneesPolitiquePrestation.EstAffaireLa11EntretienObligatoire)
                {
                    metaDonneesManipulateur.EstAffaireLa11EntretienObligatoire = false;
                    result.AddPropertyChange(d => d.MetaDonneesPolitiquePrestation.EstAffaireLa11EntretienObligatoire);
                    return true;
                }

                return false;
            }

            // The mandatory maintenance rule is delegated to
            // EstPrestationMaintenanceObligatoirePourLA11. The flag follows its result only when
            // the category is tied to LA11.
            var evaluateur = EstPrestationMaintenanceObligatoirePourLA11(demande);

            if (demande.MetaDonneesPolitiquePrestation.EstAffaireLa11EntretienObligatoire != evaluateur)
            {
                metaDonneesManipulateur.EstAffaireLa11EntretienObligatoire = evaluateur;
                result.AddPropertyChange(d => d.MetaDonneesPolitiquePrestation.EstAffaireLa11EntretienObligatoire);
                return true;
            }

            return false;
        }

        /// <summary>
        ///     Vérifie les flags powerFieldBo concernant les prestations obligatoires et afin de vérifier si
        ///     on est dans le cas de désélectionner la cG pour non applicabilité.
        /// </summary>
        /// <param name="demande">La demande à considérer.</param>
        /// <param name="metaDonneesManipulateur">Le manipulateur permettant de modifier les flags.</param>
        /// <param name="result">Indique les PowerFields ayant étés modifiés.</param>
        /// <returns>TRUE si des changements ont été apportés, FALSe autrement.</returns>
        private bool MiseAJourFlagPrestationObligatoireNonApplicableSiNecessaire(IDemande demande,
            IMetaDonneesPolitiquePrestationManipulateur metaDonneesManipulateur, PropertyChangerResult result)
        {
            var madeChanges = false;
            // The value stays false when the pricing policy has no mandatory services. Any warning
            // left set from before is then cleared below.
            var conditionObligatoireNonApplicable = false;

            if (demande.MetaDonneesPolitiquePrix.PolitiquePrixEnCours.APrestationsObligatoires())
            {
                // Each mandatory service of the current pricing policy is paired with every
                // service state. A pair counts when the codes match, the application type matches
                // the required third-party role, and the state is not applicable. A single such
                // pair is enough to raise the warning.
                conditionObligatoireNonApplicable =
                    demande.MetaDonneesPolitiquePrix.PolitiquePrixEnCours.ListCodePrestationObligatoire.SelectMany(
                            po => demande.MetaDonneesPolitiquePrestation.EtatEnCours,
                            (po, prestationEtat) => new {po, prestationEtat})
                        .Where(a => a.prestationEtat.Metadata.Code == a.po.CodePrestationCommerciale &&
                                    ReferentielRepository.TypesApplicationPrestation.EstEgal(
                                        a.prestationEtat.Metadata.TypeApplicationPrestation,
                                        a.po.TypeRoleTiers) && !a.prestationEtat.EstApplicable)
                        .Select(a => a.prestationEtat).Any();

                if (conditionObligatoireNonApplicable)
                {
                    // This pass only logs. Unlike the detection pass, it leaves out the role
                    // filter, so it can log non-applicable states for a matching code under a role
                    // other than the mandatory one.
                    demande.MetaDonneesPolitiquePrix.PolitiquePrixEnCours.ListCodePrestationObligatoire.SelectMany(
                            po => demande.MetaDonneesPolitiquePrestation.EtatEnCours,
                            (po, prestationEtat) => new {po, prestationEtat})
                        .Where(a => a.prestationEtat.Metadata.Code == a.po.CodePrestationCommerciale &&
                                    !a.prestationEtat.EstApplicable).Select(a => a.prestationEtat).ToList()
                        .ForEach(p => { Logger.DebugFormat("La prestation {0} n'est pas applicable pour le rôle {1}",
                            p.Metadata.Code, p.Metadata.TypeApplicationPrestation); });
                }
            }

            // This check runs whether or not mandatory services exist, so the warning flag always
            // ends up matching the current condition.
            if (demande.MetaDonneesPolitiquePrestation.DoitAvertirPrestationObligatoireNonApplicable !=
                conditionObligatoireNonApplicable)
            {
                metaDonneesManipulateur.DoitAvertirPrestationObligatoireNonApplicable =
                    conditionObligatoireNonApplicable;
                result.AddPropertyChange(d =>
                    d.MetaDonneesPolitiquePrestation.DoitAvertirPrestationObligatoireNonApplicable);
                madeChanges = true;
            }
            return madeChanges;
        }

        /// <summary>
        ///     Vérifie les flags powerFieldBo concernant les prestations de force majeurs de type "Assurance de personne" doivent
        ///     être mis à jours.
        /// </summary>
        /// <param name="demande">La demande à considérer.</param>
        /// <param name="metaDonneesManipulateur">Le manipulateur permettant de modifier les flags.</param>
        /// <param name="result">Indique les PowerFields ayant étés modifiés.</param>
        /// <returns>TRUE si des changements ont été apportés, FALSe autrement.</returns>
        private bool MiseAJourFlagsAssuranceDePersonneApplicableSiNecessaire(IDemande demande,
            IMetaDonneesPolitiquePrestationManipulateur metaDonneesManipulateur, PropertyChangerResult result)
        {
            var modificationApportee = false;
            var assuranceNonApplicableDetectee = false;

            var prestationEtatAssuranceDePersonneContractant =
                demande.MetaDonneesPolitiquePrestation.EtatEnCours.GetPrestationEtatAssuranceDePersonneContractant();
            var prestationEtatAssuranceDePersonneCoContractant =
                demande.MetaDonneesPolitiquePrestation.EtatEnCours.GetPrestationEtatAssuranceDePersonneCoContractant();
            var prestationEtatAssuranceDePersonneCaution =
                demande.MetaDonneesPolitiquePrestation.EtatEnCours.GetPrestationEtatAssuranceDePersonneCaution();

            // Each role is skipped when it has no personal insurance state. Its applicability flag
            // is compared with the manipulator's current value, not with the request, and is
            // copied only on a difference.
            if (prestationEtatAssuranceDePersonneContractant != null &&
                metaDonneesManipulateur.EstPrestationAssuranceDePersonnePourContractantApplicable !=
                prestationEtatAssuranceDePersonneContractant.EstApplicable)
            {
                metaDonneesManipulateur.EstPrestationAssuranceDePersonnePourContractantApplicable =
                    prestationEtatAssuranceDePersonneContractant.EstApplicable;
                result.AddPropertyChange(d =>
                    d.MetaDonneesPolitiquePrestation.EstPrestationAssuranceDePersonnePourContractantApplicable);
                // Non-applicability is noted only for a role whose flag has just changed. A role
                // that was already non-applicable does not raise the warning again.
                assuranceNonApplicableDetectee |=
                    !metaDonneesManipulateur.EstPrestationAssuranceDePersonnePourContractantApplicable;
                modificationApportee = true;
            }

            if (prestationEtatAssuranceDePersonneCoContractant != null &&
                metaDonneesManipulateur.EstPrestationAssuranceDePersonnePourCoContractantApplicable !=
                prestationEtatAssuranceDePersonneCoContractant.EstApplicable)
            {
                metaDonneesManipulateur.EstPrestationAssuranceDePersonnePourCoContractantApplicable =
                    prestationEtatAssuranceDePersonneCoContractant.EstApplicable;
                result.AddPropertyChange(d =>
                    d.MetaDonneesPolitiquePrestation.EstPrestationAssuranceDePersonnePourCoContractantApplicable);
                assuranceNonApplicableDetectee |=
                    !metaDonneesManipulateur.EstPrestationAssuranceDePersonnePourCoContractantApplicable;
                modificationApportee = true;
            }

            if (prestationEtatAssuranceDePersonneCaution != null &&
                metaDonneesManipulateur.EstPrestationAssuranceDePersonnePourCautionApplicable !=
                prestationEtatAssuranceDePersonneCaution.EstApplicable)
            {
                metaDonneesManipulateur.EstPrestationAssuranceDePersonnePourCautionApplicable =
                    prestationEtatAssuranceDePersonneCaution.EstApplicable;
                result.AddPropertyChange(d =>
                    d.MetaDonneesPolitiquePrestation.EstPrestationAssuranceDePersonnePourCautionApplicable);
                assuranceNonApplicableDetectee |=
                    !metaDonneesManipulateur.EstPrestationAssuranceDePersonnePourCautionApplicable;
                modificationApportee = true;
            }

            // The warning is only ever set to true here and is never cleared by this method. The
            // warning set here does not count toward the returned change indicator.
            if (assuranceNonApplicableDetectee)
                SetFlagDoitAvertirPrestationAssuranceDePersonneNonApplicable(metaDonneesManipulateur, result, true);

            return modificationApportee;
        }

        #region méthodes de sélection de prestation

        /// <summary>
        ///     Vérifie si les flags de pilotages liés à la sélection des prestations de maintenances sont correctement
        ///     positionnés et les modifie si nécessaire.
        /// </summary>
        /// <param name="demande">La demande à considérer.</param>
        /// <param name="metaDonneesManipulateur">Le manipulateur permettant de modifier les flags.</param>
        /// <param name="result">Indique les PowerFields ayant étés modifiés.</param>
        /// <returns>TRUE si des changements ont été apportés, FALSe autrement.</returns>
        private bool MiseAJourFlagSelectionPrestationMaintenanceSiNecessaire(IDemande demande,
            IMetaDonneesPolitiquePrestationManipulateur metaDonneesManipulateur, PropertyChangerResult result)
        {
            if (!demande.MetaDonneesPolitiquePrestation.APolitiquePrestationEnCours)
                return false;

            var aPrestationDeMaintenanceSelectionnee =
                demande.MetaDonneesPolitiquePrestation.EtatEnCours.Any(
                    prestationEtat => prestationEtat.Metadata.ContientUnePrestationDeFamilleMaintenance &&
                                      prestationEtat.EstSelectionnee);
            // The flag is kept equal to whether any maintenance service is selected. With no
            // service states, Any gives false, which clears the flag.
            if (aPrestationDeMaintenanceSelectionnee ==
                demande.MetaDonneesPolitiquePrestation.ASelectionnerPrestationMaintenance)
                return false;

            metaDonneesManipulateur.ASelectionnerPrestationMaintenance = aPrestationDeMaintenanceSelectionnee;
            result.AddPropertyChange(d => d.MetaDonneesPolitiquePrestation.ASelectionnerPrestationMaintenance);
            return true;
        }

        /// <summary>
        ///     Vérifie si les flags de pilotages liés à la sélection des prestations RPU sont correctement
        ///     positionnés et les modifie si nécessaire.
        /// </summary>
        /// <param name="demande">La demande à considérer.</param>
        /// <param name="metaDonneesManipulateur">Le manipulateur permettant de modifier les flags.</param>
        /// <param name="result">Indique les PowerFields ayant étés modifiés.</param>
        /// <returns>TRUE si des changements ont été apportés, FALSe autrement.</returns>
        private bool MiseAJourFlagSelectionPrestationRPUSiNecessaire(IDemande demande,
            IMetaDonneesPolitiquePrestationManipulateur metaDonneesManipulateur, PropertyChangerResult result)
        {
            if (!demande.MetaDonneesPolitiquePrestation.APolitiquePrestationEnCours)
                return false;

            var aPrestationRPUSelectionnee =
                demande.MetaDonneesPolitiquePrestation.EtatEnCours.Any(
                    prestationEtat => prestationEtat.Metadata.ContientUnePrestationDeFamilleRPU &&
                                      prestationEtat.EstSelectionnee);
            // The same rule applies for roadside assistance: the flag follows whether any roadside
            // assistance service is selected.
            if (aPrestationRPUSelectionnee ==
                demande.MetaDonneesPolitiquePrestation.ASelectionnerPrestationRPU)
                return false;

            metaDonneesManipulateur.ASelectionnerPrestationRPU = aPrestationRPUSelectionnee;
            result.AddPropertyChange(d => d.MetaDonneesPolitiquePrestation.ASelectionnerPrestationRPU);
            return true;
        }

        /// <summary>
        ///     Vérifie si les flags de pilotages liés à la sélection des prestations IDEAL sont correctement
        ///     positionnés et les modifie si nécessaire.
        /// </summary>
        /// <param name="demande">La demande à considérer.</param>
        /// <param name="metaDonneesManipulateur">Le manipulateur permettant de modifier les flags.</param>
        /// <param name="result">Indique les PowerFields ayant étés modifiés.</param>
        /// <returns>TRUE si des changements ont été apportés, FALSe autrement.</returns>
        private bool MiseAJourFlagSelectionPrestationIDEALSiNecessaire(IDemande demande,
            IMetaDonneesPolitiquePrestationManipulateur metaDonneesManipulateur, PropertyChangerResult result)
        {
            if (!demande.MetaDonneesPolitiquePrestation.APolitiquePrestationEnCours)
                return false;

            var aPrestationIDEALSelectionnee =
                demande.MetaDonneesPolitiquePrestation.EtatEnCours.Any(
                    prestationEtat => prestationEtat.Metadata.ContientUnePrestationIDEAL &&
                                      prestationEtat.EstSelectionnee);
            // The same rule applies for the IDEAL services.
            if (aPrestationIDEALSelectionnee ==
                demande.MetaDonneesPolitiquePrestation.ASelectionnerPrestationIDEAL)
                return false;

            metaDonneesManipulateur.ASelectionnerPrestationIDEAL = aPrestationIDEALSelectionnee;
            result.AddPropertyChange(d => d.MetaDonneesPolitiquePrestation.ASelectionnerPrestationIDEAL);
            return true;
        }

        /// <summary>
        ///     Vérifie si les flags de pilotages liés à la sélection des prestations de type "Assurance de personne" sont
        ///     correctement positionnés et les modifie si nécessaire.
        /// </summary>
        /// <param name="demande">La demande à considérer.</param>
        /// <param name="metaDonneesManipulateur">Le manipulateur permettant de modifier les flags.</param>
        /// <param name="result">Indique les PowerFields ayant étés modifiés.</param>
        /// <returns>TRUE si des changements ont été apportés, FALSe autrement.</returns>
        private bool MiseAJourFlagsSelectionPrestationAssuranceDePersonneSiNecessaire(IDemande demande,
            IMetaDonneesPolitiquePrestationManipulateur metaDonneesManipulateur, PropertyChangerResult result)
        {
            if (!demande.MetaDonneesPolitiquePrestation.APolitiquePrestationEnCours)
                return false;

            var madeChanges = false;
            // The role is decided only from the application type of any selected service state. No
            // personal insurance family check is made here, so any selected service tied to the
            // contractor role sets this flag.
            var aPrestationAssuranceDePersonneContractantSelectionnee =
                demande.MetaDonneesPolitiquePrestation.EtatEnCours.Any(
                    p => p.EstSelectionnee &&
                         ReferentielRepository.TypesApplicationPrestation.EstContractant(
                             p.Metadata.TypeApplicationPrestation));
            var aPrestationAssuranceDePersonneCoContractantSelectionnee =
                demande.MetaDonneesPolitiquePrestation.EtatEnCours.Any(
                    p => p.EstSelectionnee &&
                         ReferentielRepository.TypesApplicationPrestation.EstCoContractant(
                             p.Metadata.TypeApplicationPrestation));
            var aPrestationAssuranceDePersonneCautionSelectionnee =
                demande.MetaDonneesPolitiquePrestation.EtatEnCours.Any(
                    p => p.EstSelectionnee &&
                         ReferentielRepository.TypesApplicationPrestation.EstCaution(
                             p.Metadata.TypeApplicationPrestation));

            // The three roles are compared with the manipulator's values and updated separately,
            // so several flags can change in one call. The return value is true if at least one of
            // them changed.
            if (aPrestationAssuranceDePersonneContractantSelectionnee !=
                metaDonneesManipulateur.ASelectionnerPrestationPourContractant)
            {
                metaDonneesManipulateur.ASelectionnerPrestationPourContractant =
                    aPrestationAssuranceDePersonneContractantSelectionnee;
                result.AddPropertyChange(d => d.MetaDonneesPolitiquePrestation.ASelectionnerPrestationPourContractant);
                madeChanges = true;
            }

            if (aPrestationAssuranceDePersonneCoContractantSelectionnee !=
                metaDonneesManipulateur.ASelectionnerPrestationPourCoContractant)
            {
                metaDonneesManipulateur.ASelectionnerPrestationPourCoContractant =
                    aPrestationAssuranceDePersonneCoContractantSelectionnee;
                result.AddPropertyChange(d =>
                    d.MetaDonneesPolitiquePrestation.ASelectionnerPrestationPourCoContractant);
                madeChanges = true;
            }

            if (aPrestationAssuranceDePersonneCautionSelectionnee !=
                metaDonneesManipulateur.ASelectionnerPrestationPourCaution)
            {
                metaDonneesManipulateur.ASelectionnerPrestationPourCaution =
                    aPrestationAssuranceDePersonneCautionSelectionnee;
                result.AddPropertyChange(d => d.MetaDonneesPolitiquePrestation.ASelectionnerPrestationPourCaution);
                madeChanges = true;
            }
            return madeChanges;
        }

        #endregion
    }
}
