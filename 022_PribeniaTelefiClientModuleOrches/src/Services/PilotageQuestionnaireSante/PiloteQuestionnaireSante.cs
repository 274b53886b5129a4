/*
 * Builds the health-questionnaire request for a financing application and writes the answer back
 * onto it. ObtenirDemande turns the IDemande's asset, pricing and party data into a
 * DemandeNecessiteQuestionnaireSante and tags each party it includes with a role code.
 * GereResultat reads those same codes from the returned ResultatNecessiteQuestionnaireSante to set
 * each party's QuestionnaireDeSanteRequis. The three other public entry points share one path,
 * AlimenterMetaDonneesQuestionnaireSante, which recomputes the declaration flags kept in
 * demande.MetaDonneesQuestionnaireSante. Apart from its two injected services, the class keeps no
 * state.
 */
using System;
using System.Collections.Generic;
using Pribenia.Telefi.Bo.Biens;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Bo.Tiers;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageQuestionnaireSante
{
    [InversionOfControlComponent(ComponentLifeCycle.Transient)]
    public class PiloteQuestionnaireSante
    {
        /// <summary>
        /// Supplies DateReferenceCalcul in ObtenirTiers, so the reference date follows the
        /// application's clock rather than the machine's.
        /// </summary>
        private readonly IApplicationDateTime ApplicationDateTime;
        /// <summary>
        /// Used by ObtenirDemande to tell whether the contractant's type is a company.
        /// </summary>
        private readonly IReferentielRepository ReferentielRepository;

        public PiloteQuestionnaireSante(IApplicationDateTime applicationDateTime, IReferentielRepository referentielRepository)
        {
            // Both dependencies are rejected here, so later calls use them without null checks.
            if (applicationDateTime == null)
            {
                throw (new ArgumentNullException("applicationDateTime"));
            }
            if (referentielRepository == null)
            {
                throw (new ArgumentNullException("referentielRepository"));
            }
            this.ApplicationDateTime = applicationDateTime;
            this.ReferentielRepository = referentielRepository;
        }

        public void ChargementTarificationSauvegarde(IDemande demande, PropertyChangerResult result)
        {
            this.AlimenterMetaDonneesQuestionnaireSante(demande, result);
        }

        public void DetermineQuestionnaireSanteObligatoire(IDemande demande)
        {
            // Passes a throwaway PropertyChangerResult, so nothing recorded during the refresh
            // reaches the caller; only the metadata on demande is updated.
            this.AlimenterMetaDonneesQuestionnaireSante(demande, new PropertyChangerResult());
        }

        public void GereQuestionnaireSante(IDemande demande, PropertyChangerResult result)
        {
            this.AlimenterMetaDonneesQuestionnaireSante(demande, result);
        }

        public void GereResultat(
            IDemande demande,
            ResultatNecessiteQuestionnaireSante resultat,
            PropertyChangerResult result)
        {
            // Each returned party is routed by its role code to the matching party on demande.
            // Codes other than the three handled are ignored. If a code appears twice, the last
            // entry's EstQsRequis wins. Parties missing from the result keep their previous flag.
            foreach (TiersQuestionnaireSante tiers_questionnaire in resultat.Dossier.Tiers)
            {
                switch (tiers_questionnaire.Role)
                {
                    case "CLIE":
                        demande.Contractant.QuestionnaireDeSanteRequis = tiers_questionnaire.EstQsRequis;
                        break;
                    case "COEM":
                        demande.CoContractant.QuestionnaireDeSanteRequis = tiers_questionnaire.EstQsRequis;
                        break;
                    case "CAUT":
                        demande.Caution.QuestionnaireDeSanteRequis = tiers_questionnaire.EstQsRequis;
                        break;
                }
            }

            // The whole result is stored after the per-party flags are set, so later steps can
            // read the raw answer.
            demande.MetaDonneesQuestionnaireSante.ResultatNecessiteQuestionnaireSante = resultat;
        }

        public DemandeNecessiteQuestionnaireSante ObtenirDemande(IDemande demande)
        {
            // GetValueOrDefault turns a missing purchase price, down payment, deposit or first
            // rent into the type's default (0 for numbers) instead of failing. NumeroDossier is a
            // new GUID on every call, so two calls for the same demande send different numbers.
            DemandeNecessiteQuestionnaireSante demande_questionnaire = new DemandeNecessiteQuestionnaireSante()
            {
                Dossier = new DossierQuestionnaireSante()
                {
                    Bien = new BienQuestionnaireSante()
                    {
                        MontantBienFinanceTTC = demande.Bien.MontantPrixAchatTTC.GetValueOrDefault(),
                        NatureBien = demande.Bien.Nature.Code
                    },
                    CodeCategorieAffaire = demande.MetaDonneesPolitiquePrestation.CategorieAffaire.Value,
                    CodeProduitFinancier = demande.Tarif.ProduitFinancier.Code,
                    NumeroDossier = Guid.NewGuid().ToString(),
                    Tarif = new TarifQuestionnaireSante()
                    {
                        MontantApportTtc = demande.Tarif.MontantApportTTC.GetValueOrDefault(),
                        MontantDepotGarantie = demande.Tarif.MontantDepotDeGarantie.GetValueOrDefault(),
                        MontantPremierLoyer = demande.Tarif.MontantPremierLoyerTTC.GetValueOrDefault()
                    },
                    Tiers = new List<TiersQuestionnaireSante>()
                }
            };

            // Parties are added in the order contractant, co-contractant, caution. The contractant
            // is left out when its type is a company, and the other two are included only when
            // active. The list can therefore be empty, for example for a company contractant with
            // no active co-contractant or caution.
            if (!this.ReferentielRepository.TypesContractant.EstEntreprise(demande.Contractant.TypeContractant))
            {
                demande_questionnaire.Dossier.Tiers.Add(this.ObtenirTiers(demande.Contractant, demande, demande.MetaDonneesPolitiquePrestation.ASelectionnerPrestationPourContractant, "CLIE"));
            }

            if (demande.CoContractant.EstActive)
            {
                demande_questionnaire.Dossier.Tiers.Add(this.ObtenirTiers(demande.CoContractant, demande, demande.MetaDonneesPolitiquePrestation.ASelectionnerPrestationPourCoContractant, "COEM"));
            }

            if (demande.Caution.EstActive)
            {
                demande_questionnaire.Dossier.Tiers.Add(this.ObtenirTiers(demande.Caution, demande, demande.MetaDonneesPolitiquePrestation.ASelectionnerPrestationPourCaution, "CAUT"));
            }

            return demande_questionnaire;
        }

        private void AlimenterMetaDonneesQuestionnaireSante(
            IDemande demande,
            PropertyChangerResult result)
        {
            // The contractant's flag is copied straight from the prestation selection, while the
            // co-contractant and caution also need EstActive: an inactive caution with the
            // prestation selected gets false.
            demande.MetaDonneesQuestionnaireSante.EstDeclarationEtatSanteRequiseContractant = demande.MetaDonneesPolitiquePrestation.ASelectionnerPrestationPourContractant;
            demande.MetaDonneesQuestionnaireSante.EstDeclarationEtatSanteRequiseCoContractant = demande.CoContractant.EstActive && demande.MetaDonneesPolitiquePrestation.ASelectionnerPrestationPourCoContractant;
            demande.MetaDonneesQuestionnaireSante.EstDeclarationEtatSanteRequiseCaution = demande.Caution.EstActive && demande.MetaDonneesPolitiquePrestation.ASelectionnerPrestationPourCaution;
            // Set last; DoitDeterminerQuestionnaireSante returns true for every input, so this
            // flag always ends up true.
            demande.MetaDonneesQuestionnaireSante.DoitDeterminerQuestionnaireSante = this.DoitDeterminerQuestionnaireSante(demande, result);
        }

        private Boolean DoitDeterminerQuestionnaireSante(IDemande demande, PropertyChangerResult result)
        {
            return true;
        }

        private TiersQuestionnaireSante ObtenirTiers(ITiers tiers, IDemande demande, Boolean aSelectionneAdp, String role)
        {

            // All parties share the same reference date, Today from the injected clock. A missing
            // birth date becomes the type's default value.
            TiersQuestionnaireSante tiers_questionaire = new TiersQuestionnaireSante
            {
                DateNaissance = tiers.DateNaissance.GetValueOrDefault(),
                DateReferenceCalcul = this.ApplicationDateTime.Today,
                EstADPSelectionne = aSelectionneAdp,
                EstDesNonCertififiee = tiers.DeclarationEtatSanteNonCertifiee,
                Role = role
            };
            return tiers_questionaire;
        }
    }
}
