using System;
using System.Linq;
using Pribenia.Telefi.Bo.Tiers.BeneficiaireEffectif;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Objects;
using Pribenia.Telefi.Client.Module.Decision.UI.Models.Decision;
using Pribenia.Telefi.Client.Module.Decision.UI.ViewModels.Decision;
using Xunit;

namespace Pribenia.Telefi.Client.Module.Decision.Tests
{
    public class DecisionTests
    {
        [Fact]
        public void CommentaireAgence_EnregistreSurLeServeurEtReluALaReouverture_RefusLaisseLAncien()
        {
            using var poste = new Poste();
            poste.OuvreDossier();
            var ecran = poste.Ecran<DecisionCommentaireAgenceViewModel>();
            Assert.Equal("Dossier complet", ecran.Model.CommentaireAgence);

            ecran.Model.CommentaireAgence = "Revenus vérifiés";
            ecran.SauvegarderCommentaire();
            Assert.Empty(poste.ErreursAffichees());

            // Reopened from the server, the file carries the new comment.
            poste.OuvreDossier();
            Assert.Equal("Revenus vérifiés", poste.Decision.SyntheseDecision.Tarif.CommentaireDecision);

            // A comment longer than the server accepts: its message is shown and the file keeps the saved one.
            ecran.Model.CommentaireAgence = new string('x', 251);
            ecran.SauvegarderCommentaire();
            Assert.Contains("longueur autorisée", poste.ErreursAffichees().Single().Single());
            Assert.Equal("Revenus vérifiés", poste.Decision.SyntheseDecision.Tarif.CommentaireDecision);
            poste.OuvreDossier();
            Assert.Equal("Revenus vérifiés", poste.Decision.SyntheseDecision.Tarif.CommentaireDecision);
        }

        [Fact]
        public void Enquete_SaisieEstEnregistreeEtRelistee()
        {
            using var poste = new Poste();
            poste.OuvreDossier();
            var ecran = poste.Ecran<GestionEnquetesViewModel>();

            // The left zone names the file and its client.
            var zone = (ZoneInformationContenu)Faux.De(poste.Shell).AppelsDe("GestionZoneInformations1").Single()[0];
            Assert.Contains(zone.Lignes, l => l.Valeurs.SequenceEqual(new object[] { Poste.IdDossier }));
            Assert.Contains(zone.Lignes, l => l.Valeurs.Length == 2 && ((string)l.Valeurs[1]).Contains("MARTIN"));

            // The screen opens on a blank enquête of the current user, ready to be filled.
            var saisie = ecran.EnqueteListViewModel.ListeEnquetes.Single();
            Assert.False(saisie.IsReadOnly);
            Assert.Equal(poste.Utilisateur.Login, saisie.Model.Enqueteur);
            saisie.Model.TypeEnquete = "TEL";
            saisie.Model.EnqueteText = "Employeur joint, emploi confirmé";
            ecran.Save();

            // Listed again from the server, read-only, numbered and labelled.
            var relue = ecran.EnqueteListViewModel.ListeEnquetes.Single();
            Assert.True(relue.IsReadOnly);
            Assert.Equal(1, relue.Model.NumEnquete);
            Assert.Equal("Enquête téléphonique", relue.Model.TypeEnqueteLibelle);
            Assert.Equal("Employeur joint, emploi confirmé", relue.Model.EnqueteText);
            Assert.Equal(poste.Utilisateur.Login, relue.Model.Enqueteur);
            Assert.True(ecran.CanAdd);
        }

        [Fact]
        public void Notes_DeuxNotesSontListeesChacuneAvecSonTexte_LAttenteSArrete()
        {
            using var poste = new Poste();
            poste.OuvreDossier();
            var shell = Faux.De(poste.Shell);

            // The synthesis opens the notes: the wait screen it shows is gone once they are open.
            poste.Ecran<DecisionMainViewModel>().GererNotes();
            Assert.Equal(shell.AppelsDe("EcranAttenteDemarrer").Count(), shell.AppelsDe("EcranAttenteArreter").Count());

            // Two notes written one after the other: each row keeps its own note.
            var ecran = poste.Ecran<GestionNotesViewModel>();
            ecran.NoteListViewModel.ListeNotes.Single().Model.NoteText = "Client rappelé";
            ecran.Save();
            ecran.Add();
            ecran.NoteListViewModel.ListeNotes.First(n => !n.IsReadOnly).Model.NoteText = "Pièces reçues";
            ecran.Save();
            Assert.Equal(new[] { "Client rappelé", "Pièces reçues" }, ecran.NoteListViewModel.ListeNotes.Select(n => n.Model.NoteText).OrderBy(t => t));
        }

        [Fact]
        public void Entreprise_LAnterioriteOuverteSurLeDirigeantMontreLeDirigeant()
        {
            // 90004: a private company's file; its executive has a row of his own on the synthesis.
            using var poste = new Poste();
            poste.OuvreDossier(90004);
            var synthese = poste.Ecran<DecisionMainViewModel>();
            synthese.Anteriorite(synthese.Model.Tiers.Single(t => t.Role == DecisionMainViewModel.cRoleContractant));
            var dirigeant = synthese.Model.Tiers.Single(t => t.Role == DecisionMainViewModel.cRoleDirigeant);
            Assert.Equal("BLANC Henri", dirigeant.NomEtPrenom);

            synthese.Anteriorite(dirigeant);
            var historique = poste.Ecran<DecisionDetailsAnterioriteViewModel>();
            Assert.Equal(DecisionMainViewModel.cRoleDirigeant, historique.Model.CurrentSelection.Role);
            Assert.Equal("BLANC Henri", historique.Model.CurrentSelection.NomEtPrenom);
        }

        [Fact]
        public void Decision_RefusAvecSonMotifEstEnregistreEtRelisteEtRefuseLeDossier()
        {
            using var poste = new Poste();
            poste.OuvreDossier();
            var ecran = poste.Ecran<GestionDecisionsViewModel>();
            var refus = poste.Referentiel.TypesDecision.Refusee;

            // The screen opens on a new decision of the current user; a refusal asks for its reason.
            var saisie = ecran.DecisionListViewModel.ListeDecisions.Single();
            Assert.False(saisie.IsReadOnly);
            saisie.Model.CodDecision = refus;
            Assert.True(saisie.EstMotifObligatoire);
            Assert.Equal(new[] { "R1", "R2" }, saisie.ListTypeMotif.Select(m => m.Valeur));
            saisie.Model.Motif = saisie.ListTypeMotif.First();
            saisie.Model.CommentaireMotif = "Taux d'endettement trop élevé";
            ecran.Save();
            Assert.Empty(poste.ErreursAffichees());

            // Listed again from the server, read-only, with its reason.
            var relue = ecran.DecisionListViewModel.ListeDecisions.Single();
            Assert.True(relue.IsReadOnly);
            Assert.Same(refus, relue.Model.CodDecision);
            Assert.Equal("R1", relue.Model.Motif.Valeur);
            Assert.Equal("Taux d'endettement trop élevé", relue.Model.CommentaireMotif);
            Assert.False(ecran.CanSave);

            // The server recorded it as the current user's decision and refused the file.
            var stockee = poste.Decision.GetListDecision(Poste.IdDossier.ToString()).Single();
            Assert.Equal(poste.Utilisateur.Login, stockee.Decideur);
            poste.OuvreDossier();
            Assert.Equal("Refusé", poste.Referentiel.Statuts.Get(poste.Decision.SyntheseDecision.Tarif.Statut).LibelleAgence);
        }

        [Fact]
        public void DeuxDecisionsEtDeuxEnquetes_ChacuneListeeAvecLaSienne_LaQuestionEkipSuitLaDerniere()
        {
            using var poste = new Poste();
            poste.OuvreDossier();
            var types = poste.Referentiel.TypesDecision;
            var ecran = poste.Ecran<GestionDecisionsViewModel>();
            var liste = ecran.DecisionListViewModel;

            // A transfer to the risk department, then an acceptance: each row shows its own decision, newest first.
            liste.ListeDecisions.Single().Model.CodDecision = types.TransfertDRI;
            liste.ListeDecisions.Single().Model.CommentaireMotif = "À étudier par le risque";
            ecran.Save();
            ecran.Add();
            liste.ListeDecisions.First().Model.CodDecision = types.Accepter;
            liste.ListeDecisions.First().Model.CommentaireMotif = "Accord après étude";
            ecran.Save();
            Assert.Equal(new[] { types.Accepter, types.TransfertDRI }, liste.ListeDecisions.Select(d => d.Model.CodDecision));
            Assert.Equal(new[] { "Accord après étude", "À étudier par le risque" }, liste.ListeDecisions.Select(d => d.Model.CommentaireMotif));
            var versSynthese = ((Infrastructure.UI.MVVM.ViewModelsManagement.ViewModelManager)Infrastructure.ServiceLocation.ServiceLocator.Current
                                   .GetInstance(typeof(Infrastructure.UI.MVVM.ViewModelsManagement.ViewModelManager))).GetViewModelPath(typeof(DecisionMainViewModel));
            Assert.False(ecran.NeedToAskQuestion(versSynthese));

            // Then a refusal: the last decision asks for the transfer to management before leaving (OBLI_TR_EKIP = OUI).
            ecran.Add();
            var refus = liste.ListeDecisions.First();
            refus.Model.CodDecision = types.Refusee;
            refus.Model.Motif = refus.ListTypeMotif.First();
            ecran.Save();
            Assert.Same(types.Refusee, liste.ListeDecisions.First().Model.CodDecision);
            Assert.Equal(3, liste.ListeDecisions.Distinct().Count());
            Assert.Equal("OUI", poste.Referentiel.ParametreContainer.Get("OBLI_TR_EKIP").Value);
            // The shell asks it as the screen it leaves, through ITelefiSupportCustomShutdown.
            var quitte = ecran as Interfaces.Infrastructure.ITelefiSupportCustomShutdown;
            Assert.True(quitte != null && quitte.NeedToAskQuestion(versSynthese));
            Assert.False(ecran.CanRetourSynthese);

            // Two enquêtes, each listed with its own type and text.
            var enquetes = poste.Ecran<GestionEnquetesViewModel>();
            enquetes.EnqueteListViewModel.ListeEnquetes.Single().Model.TypeEnquete = "TEL";
            enquetes.EnqueteListViewModel.ListeEnquetes.Single().Model.EnqueteText = "Employeur joint";
            enquetes.Save();
            enquetes.Add();
            enquetes.EnqueteListViewModel.ListeEnquetes.First().Model.TypeEnquete = "EMP";
            enquetes.EnqueteListViewModel.ListeEnquetes.First().Model.EnqueteText = "Bulletins de salaire conformes";
            enquetes.Save();
            Assert.Equal(new[] { "Vérification employeur", "Enquête téléphonique" }, enquetes.EnqueteListViewModel.ListeEnquetes.Select(e => e.Model.TypeEnqueteLibelle));
            Assert.Equal(new[] { "Bulletins de salaire conformes", "Employeur joint" }, enquetes.EnqueteListViewModel.ListeEnquetes.Select(e => e.Model.EnqueteText));
        }

        [Fact]
        public void EtudeRisque_EteintLeRappelDuTransfertDRI_PuisTransfertEnGestionUneSeuleFois()
        {
            using var poste = new Poste();
            poste.OuvreDossier();
            var ecran = poste.Ecran<GestionDecisionsViewModel>();
            var shell = Faux.De(poste.Shell);

            // The risk study launched, a transfer to the risk department saved: the file reloaded from the server
            // carries the study, and no reminder to launch it is shown.
            ecran.EtudeRisque();
            ecran.DecisionListViewModel.ListeDecisions.Single().Model.CodDecision = poste.Referentiel.TypesDecision.TransfertDRI;
            ecran.Save();
            Assert.True(poste.Decision.SyntheseDecision.Tarif.TarificationAlertesManipulateur.EtudierRisqueEstActive);
            Assert.All(shell.AppelsDe("GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations"), a => Assert.Null(a[1]));

            // Sent to the management system: the portfolio opens, the file has its business number and status.
            ecran.Transfert();
            Assert.Contains(shell.AppelsDe("OpenScreen"), a => a.SequenceEqual(new object[] { "GestionPortefeuille", "GestionPortefeuille", "Portefeuille01" }));
            poste.OuvreDossier();
            Assert.Equal("AF00090001", poste.Decision.SyntheseDecision.Tarif.NoAffaire);
            Assert.Equal("Transféré en gestion", poste.Referentiel.Statuts.Get(poste.Decision.SyntheseDecision.Tarif.Statut).LibelleAgence);

            // Sent again: the server's refusal is shown.
            ecran.Transfert();
            Assert.Contains("ne peut pas être transféré", poste.ErreursAffichees().Last().Single());
        }

        [Fact]
        public void ProlongationDuTransfertAuto_RepousseLaDateEtSeNoteFaite()
        {
            using var poste = new Poste();
            poste.OuvreDossier();

            // DecisionMainViewModel.ProlongerDateTransfertEkipAuto asks for confirmation in a WPF MessageBox: under Mono
            // PresentationFramework can't be loaded, so the method can't be compiled. The step it runs once confirmed:
            var date = poste.Decision.ProlongerDateTransfertAutoEkip(poste.Decision.SyntheseDecision.Tarif);
            Assert.Equal(DateTime.Today.AddDays(90), date);

            // Reopened: the synthesis shows the new date, and the file says it was prolonged (the action then answers so).
            poste.OuvreDossier();
            var ecran = poste.Ecran<DecisionMainViewModel>();
            Assert.Equal(date, ecran.DetailTarificationViewModel.Model.EpurationCNIL.DateTransfertAutomatique);
            Assert.False(poste.Decision.SyntheseDecision.Tarif.TarificationAlertesManipulateur.RelanceAvantTransfertAutoEstActive);
        }

        [Fact]
        public void Synthese_MontreLeClientLeFinancementLaCotationEtLAnteriorite()
        {
            using var poste = new Poste();
            poste.OuvreDossier();
            var ecran = poste.Ecran<DecisionMainViewModel>();

            // The client, its anteriority and the recommendation's cotation, as the server holds them.
            var client = ecran.Model.Tiers.Single();
            Assert.Equal(poste.Referentiel.RolesTiers.Contractant.Libelle, client.RoleLibelle);
            Assert.Contains("MARTIN", client.NomEtPrenom);
            Assert.Equal(2, client.AnterioriteRoleClient.NbTotalAffaires);
            Assert.Equal(4200, client.AnterioriteRoleClient.Encours);
            Assert.Equal("A", ecran.Model.NiveauScore);
            Assert.Equal("25", ecran.Model.TauxEndettement);
            Assert.Equal("Accord", ecran.Model.Preconisation);
            // Credit: the amount financed including tax.
            Assert.Equal(15000.0.ToString("N2"), ecran.Model.Montant);

            // The pricing detail: the financed vehicle, the duration and the schedule.
            var detail = ecran.DetailTarificationViewModel.Model;
            Assert.Equal(15000, detail.MontantFinance);
            Assert.Equal(48, detail.DureeFinancement);
            Assert.Equal("Renault Clio", detail.Financement.BienFinance);
            Assert.Equal(352.40, detail.ListPalier.Single().MontantAvecPrestationTTC);
            Assert.Contains("MARTIN", detail.ListTiers.Single().LibelleTiersPersonnePhysique);
        }

        [Fact]
        public void BeneficiairesEffectifs_ValidesSurLeServeurEtRelusValides_SaisieIncompleteRefusee()
        {
            using var poste = new Poste();
            poste.OuvreDossier();
            // The file under study has owners to validate: the decision offers the action.
            Assert.True(poste.Ecran<DecisionMainViewModel>().PeutValiderBeneficiairesEffectifs);
            poste.Decision.DemarrerValidationBeneficiairesEffectifs(poste.Decision.SyntheseDecision.Tarif);
            var ecran = poste.Ecran<ValidationBeneficiairesEffectifsViewModel>();
            var associe = ecran.Model.BeneficiairesEffectifsAValider.Single();
            Assert.Equal("DURAND", associe.Nom);
            Assert.True(ecran.ValiderEnabled);

            // Known owners that are neither validated nor rejected: refused on the screen (the decision cleared the zone on opening).
            ecran.Valider();
            Assert.Single(poste.ErreursAffichees(), e => e != null && e.Length > 0);

            associe.Validation = StatutBeneficiaireEffectif.Valide;
            ecran.Valider();

            // Read back on another workstation: the server gives them as validated, and the screen has nothing left to validate.
            using var relecture = new Poste(poste.Serveur);
            relecture.OuvreDossier();
            relecture.Decision.DemarrerValidationBeneficiairesEffectifs(relecture.Decision.SyntheseDecision.Tarif);
            var valides = relecture.Decision.BeneficiairesEffectifsAValider.BeneficiaireEffectif;
            Assert.Equal(BeneficiaireEffectifStatutEnum.Valide, valides.BeneficiaireEffectifPersonnePhysiques.Single().Statut);
            Assert.Equal(60m, valides.BeneficiaireEffectifPersonnePhysiques.Single().PourcentageDetention);
            var relu = relecture.Ecran<ValidationBeneficiairesEffectifsViewModel>();
            Assert.True(relu.Model.DejaValides);
            Assert.Equal(StatutBeneficiaireEffectif.Valide, relu.Model.BeneficiairesEffectifsAValider.Single().Validation);
            Assert.False(relu.ValiderEnabled);
            Assert.False(relecture.Ecran<DecisionMainViewModel>().PeutValiderBeneficiairesEffectifs);
        }

        [Fact]
        public void EntrepriseAvecBeneficiairesEffectifsAValider_LaSyntheseOffreLaValidation_QuiParvientAuServeur()
        {
            // 90004: a private company's file under study, whose two proposed owners are to validate.
            using var poste = new Poste();
            poste.OuvreDossier(90004);
            var synthese = poste.Ecran<DecisionMainViewModel>();
            Assert.True(synthese.ABeneficiairesEffectifsAValider);
            Assert.True(synthese.PeutValiderBeneficiairesEffectifs);

            synthese.OuvrirBeneficiairesEffectifs();
            var ecran = poste.Ecran<ValidationBeneficiairesEffectifsViewModel>();
            var proposes = ecran.Model.BeneficiairesEffectifsAValider;
            Assert.Equal(new[] { "Henri", "Louise" }, proposes.Select(b => b.Prenom));
            foreach (var beneficiaire in proposes)
            {
                beneficiaire.Validation = StatutBeneficiaireEffectif.Valide;
            }
            ecran.Valider();

            // The file reloaded from the server: its owners are validated, nothing is left to validate.
            Assert.Empty(poste.ErreursAffichees().Where(e => e != null).SelectMany(e => e));
            Assert.False(poste.Ecran<DecisionMainViewModel>().PeutValiderBeneficiairesEffectifs);
        }
    }
}
