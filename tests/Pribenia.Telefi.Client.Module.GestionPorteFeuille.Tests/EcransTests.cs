/*
 * Checks that the portfolio module's menu item and screen paths resolve through the program's
 * container. It does this without connecting to a server. Each path the menu or a portfolio action
 * opens is compared with the path that ViewModelManager reports for the expected view model type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ViewModelsManagement;
using Pribenia.Telefi.Client.Interfaces.Infrastructure;
using Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI;
using Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.ViewModels.Commande;
using Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.ViewModels.PorteFeuille;
using Pribenia.Telefi.Client.Tests;
using Xunit;

namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.Tests
{
    /// <summary>
    /// The module's screens as the shell reaches them: menu item, contributor and providers, as the program's container holds them.
    /// </summary>
    [Collection("Programme")]
    public class EcransTests
    {
        [Fact]
        public void LeMenuEtLesActionsDuPortefeuilleMenentAuxEcransDuModule()
        {
            // Only the container is needed here, so the program is created without being started
            // or logged in.
            var programme = new Programme();
            var manager = programme.Get<ViewModelManager>();
            var menu = programme.Conteneur.GetAllInstances<ITelefiMenuItem>().OfType<GestionPorteFeuilleMenuItem>().Single();
            Assert.Equal("Portefeuille", menu.Text);

            // The paths that the menu and the portfolio actions open, and the screen each one reaches.
            var ecrans = new Dictionary<string, Type>
            {
                { "GestionPortefeuille/GestionPortefeuille/Portefeuille01", typeof(Portefeuille01ViewModel) },
                { "GestionPortefeuille/GestionPortefeuille/Portefeuille02", typeof(Portefeuille02ViewModel) },
                { "GestionPortefeuille/GestionPortefeuille/PorteFeuilleModifierGestion", typeof(PorteFeuilleModifierGestionViewModel) },
                { "GestionPortefeuille/GestionPortefeuille/GestionEnvoiDevis", typeof(GestionEnvoiDevisViewModel) },
                { "GestionPortefeuille/GestionPortefeuille/GestionEvenements", typeof(GestionEvenementsViewModel) },
                { "GestionPortefeuille/GestionPortefeuille/GestionMandat", typeof(GestionMandatViewModel) },
                { "GestionPortefeuille/GestionPortefeuille/GestionNotes", typeof(GestionNotesViewModel) },
                { "GestionPortefeuille/Commande/Commande", typeof(CommandeViewModel) },
            };
            // The menu's command must open the first path, written as quoted segments. For
            // example, GestionPortefeuille/GestionPortefeuille/Portefeuille01 becomes
            // OpenScreen('GestionPortefeuille', 'GestionPortefeuille', 'Portefeuille01').
            Assert.Contains("OpenScreen('" + string.Join("', '", ecrans.Keys.First().Split('/')) + "')", menu.OpenScreenCommand);
            foreach (var ecran in ecrans)
            {
                // With the null-conditional, a type that has no path yields null. The assertion
                // then fails on that type instead of throwing NullReferenceException.
                Assert.Equal(ecran.Key, manager.GetViewModelPath(ecran.Value)?.ToSlashString());
            }
        }
    }
}
