using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Pribenia.Telefi.Bo.Application;
using Pribenia.Telefi.Client.Module.Documents.Tests;
using Pribenia.Telefi.Client.Module.MontageDossier.Services;
using Pribenia.Telefi.Client.Module.MontageDossier.Tests;
using Pribenia.Telefi.Client.Tests;
using ServeurTelefi;

namespace Pribenia.Telefi.Client.Module.OutilsAideVente.Tests
{
    /// <summary>
    /// The tools as the seller reaches them: the program started on the stand-in server, jdupont logged in, a new file
    /// started as the home screen starts it and entered as the montage screens enter it, the tool opened through the
    /// shell's OpenScreen('OutilsAideVente', domain, screen).
    /// </summary>
    internal static class Outils
    {
        public static Programme Connecte(HoteServeurTelefi serveur)
        {
            // The program works in French: dates entered dd/mm/yyyy, the reference amounts written in fr-FR
            // (refobjects' invariantCultureInfo) and read back in the current culture.
            CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = new CultureInfo("fr-FR");
            return Connexion.Connecte(serveur, "jdupont");
        }

        /// <summary>A new file: a passenger car of the given price, financed by the given product over the duration.</summary>
        public static GestionnaireAffaire NouvelleAffaire(Programme programme, string produitCommercial = "CRED", double prix = 20000, double apport = 0, int duree = 48)
            => Montage.NouvelleAffaire(programme, produitCommercial, prix, apport, duree);

        public static T Ouvre<T>(Programme programme, string domaine, string ecran) where T : class
        {
            programme.Shell.OpenScreen("OutilsAideVente", domaine, ecran);
            return programme.AttendEcran<T>();
        }

        /// <summary>An amount parameter of the stand-in's data (FindAllParametre).</summary>
        public static decimal Parametre(HoteServeurTelefi serveur, string code)
        {
            return serveur.Entrepot.Liste<Parametre>("FindAllParametre").Single(p => p.CodeParametre == code).ValeurMNT.Value;
        }

        /// <summary>The errors that the shell's notification zone shows.</summary>
        public static IList<string> Erreurs(Programme programme)
        {
            return programme.Shell.Model.Erreurs.ToList();
        }
    }
}
