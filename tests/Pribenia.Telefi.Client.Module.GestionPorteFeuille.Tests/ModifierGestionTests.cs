using System.Collections.Generic;
using System.Linq;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Client.Module.GestionPorteFeuille.Services;
using Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.ViewModels.PorteFeuille;
using Xunit;

namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.Tests
{
    /// <summary>
    /// Reassign the files chosen in the portfolio search to another manager.
    /// </summary>
    public class ModifierGestionTests
    {
        private static TarifList Dossier(long id, bool peutChangerGestionnaire)
        {
            return new TarifList { IdTarification = id, ActionsPossibles = new ActionsPossibles { ModifierGestionnaire = peutChangerGestionnaire } };
        }

        private static PorteFeuilleModifierGestionViewModel Ecran(Poste poste, params TarifList[] dossiers)
        {
            poste.FauxServeur.Quand("PorteFeuilleAgenceGetListTarificationEnMontage", i => dossiers.ToList());
            poste.Contexte.RechercheAffaires(CritereRechercheAffaires.RechercheAgence(poste.PhaseEnCours, null, null, null, null, null, false, false, null));
            poste.Contexte.DemarreModificationDeGestion(dossiers.Select(d => d.GetTarifIdentifiant(poste.Utilisateur)).ToList());
            var ecran = new PorteFeuilleModifierGestionViewModel(poste.Contexte, poste.Referentiel, poste.Secours, poste.Shell, poste.LoggerMetier, poste.Global, poste.CustomShutDown);
            ecran.Initialize();
            ecran.Activate();
            return ecran;
        }

        [Fact]
        public void LesDossiersChoisisPassentAuGestionnaireSaisiSeulementSiChacunLePermet()
        {
            var poste = new Poste(Poste.NouvelUtilisateur());
            poste.FauxServeur.Quand("PorteFeuilleRechercherUtilisateur", i => new UtilisateurRechercheResultat
            {
                Items = new List<Utilisateur> { new Utilisateur { Login = "dupontj", Nom = "Dupont", Prenom = "Jean" } }
            });

            var ecran = Ecran(poste, Dossier(41, true), Dossier(42, true));
            Assert.True(ecran.PeutModifierGestionnaire);
            Assert.Equal("Dupont Jean", ecran.ListGestionnaires.Single().Second);
            Assert.False(ecran.PeutValiderGestionnaire);

            ecran.Model.GestionnaireCode = ecran.ListGestionnaires.Single().First;
            Assert.True(ecran.PeutValiderGestionnaire);
            ecran.ValiderGestionnaire();
            var appel = poste.FauxServeur.AppelsDe("PorteFeuilleModifierGestionnaire").Single();
            Assert.Equal(new long[] { 41, 42 }, ((List<TarifIdentifiant>)appel[1]).Select(t => t.Id));
            Assert.Equal("DUPONTJ", appel[2]);
            Assert.Single(poste.FauxShell.AppelsDe("OpenScreen"));

            // One file of the selection that may not change manager blocks the whole selection.
            var refuse = Ecran(new Poste(Poste.NouvelUtilisateur()), Dossier(43, true), Dossier(44, false));
            Assert.False(refuse.PeutModifierGestionnaire);
            Assert.Empty(refuse.ListGestionnaires);
        }
    }
}
