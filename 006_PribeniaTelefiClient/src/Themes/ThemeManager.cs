/*
 * Swaps XAML resource dictionaries for the visual theme and the logo in and out of the
 * application's merged resources, so resource lookups through Application.Current pick up the new
 * values. ChangerThemeCourant loads Themes/<theme>/Theme.<theme>.xaml, removes the dictionary it
 * loaded last time and adds the new one. ChangeLogo builds its path from the theme stored by that
 * call, so a logo loaded before any theme change points to the Aucun folder. The static fields are
 * shared by every caller.
 */
using Common.Logging;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Windows;
using Pribenia.Telefi.Client.Infrastructure.Extensions;

namespace Pribenia.Telefi.Client.Themes
{
    public static class ThemeManager
    {
        /// <summary>
        /// Name of the entry assembly, used as the first segment of every component URI, so theme
        /// and logo XAML files are looked up in the executable's assembly.
        /// </summary>
        private static readonly string AssemblyName = Assembly.GetEntryAssembly().GetName().Name;
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private static ResourceDictionary _currentThemeResourceDictionary = null;
        private static LogoEnum _currentLogo = LogoEnum.Aucun;
        /// <summary>
        /// Starts at Aucun, so a first ChangerThemeCourant(ThemeEnum.Aucun) returns at once and
        /// loads nothing.
        /// </summary>
        private static ThemeEnum _currentTheme = ThemeEnum.Aucun;

        /// <summary>
        /// Aucun and TEP have no logo of their own and are loaded as MIREREX, but _currentLogo still
        /// records the logo that was requested.
        /// </summary>
        public static void ChangeLogo(LogoEnum logo, string logoReseau)
        {
            LogoEnum logoACharger = logo;
            if (logoACharger == LogoEnum.Aucun || logoACharger == LogoEnum.TEP)
            {
                logoACharger = LogoEnum.MIREREX;
            }

            ResourceDictionary resourceDictionary = null;

            // Built from _currentTheme, so the logo comes from the folder of the theme applied
            // last; change the theme first when both change.
            Uri uriLogoACharger = ObtenirLogosURI(logoACharger, _currentTheme, logoReseau);
            try
            {
                resourceDictionary = (ResourceDictionary)Application.LoadComponent(uriLogoACharger);
            }
            catch (Exception exception)
            {
                resourceDictionary = null;
                Logger.Warn(m => m("Une erreur est survenue lors du chargement de l'uri '{0}' pour le chargement de logo '{1}'", uriLogoACharger, logo), exception);
                /* L'absence de resource correspondant au logo n'est pas une erreur fonctionnelle, elle arrive pour les logos uniquement utilisés à l'impression. */
            }

            // On a failed load nothing is merged and _currentLogo keeps its previous value.
            if (resourceDictionary == null)
            {
                return;
            }

            UpdateResourceDictionary(resourceDictionary, resourceDictionary);

            _currentLogo = logo;
            Logger.Trace(m => m("Changement de logo effectué: le nouveau logo est '{0}'", _currentLogo));
        }

        public static void ChangerThemeCourant(ThemeEnum theme)
        {
            // Requesting the theme already applied does nothing, which avoids loading and merging
            // the same dictionary twice.
            if (_currentTheme == theme)
            {
                return;
            }

            // Kept before loading so that the outgoing dictionary can be removed from the merged
            // dictionaries once the new one is loaded.
            ResourceDictionary ancienneResourceDictionary = _currentThemeResourceDictionary;
            Uri uriThemeACharger = ObtenirThemeURI(theme);
            try
            {
                _currentThemeResourceDictionary = (ResourceDictionary)Application.LoadComponent(uriThemeACharger);
            }
            catch (Exception exception)
            {
                Logger.Warn(m => m("Une erreur est survenue lors du chargement de l'uri '{0}' pour le chargement du theme '{1}'", uriThemeACharger, theme), exception);
            }

            UpdateResourceDictionary(ancienneResourceDictionary, _currentThemeResourceDictionary);

            _currentTheme = theme;

            Logger.Trace(m => m("Changement de thème effectué: le nouveau thème est '{0}'", _currentTheme));
        }

        /// <summary>
        /// Example: theme X, company PRS and network "MIF" give
        /// "/&lt;assembly&gt;;Component/Themes/X/Logos/Logo.CaltaDorPr.xaml". A null logoReseau
        /// throws here.
        /// </summary>
        private static Uri ObtenirLogosURI(LogoEnum logoSocieteGestion, ThemeEnum theme, string logoReseau)
        {
            // Only the keys are read: a PRS company combined with one of these network codes uses
            // the shared CaltaDorPr logo file.
            Dictionary<string, string> reseauxConcernesParLogoCaltaDorPr = new Dictionary<string, string>()
                                                                  {
                                                                      { "MIF", "Mitsubishi" },
                                                                      { "SYF", "Sangyong" },
                                                                      { "SUF", "Subaru" },
                                                                      { "*AP", "GeneralMPFREY" }
                                                                  };
            String sMontage;

            bool estSMT_SMM = logoReseau.Equals(LogoEnum.SMT.ToString()) || logoReseau.Equals(LogoEnum.SMM.ToString());
            // For company SEF, or a network of SMT or SMM, the network code itself names the file:
            // SEF with network "ABC" gives Logo.ABC.xaml, while PRS with an unlisted network "XYZ"
            // falls through to Logo.PRS.xaml.
            if (logoSocieteGestion.ToString().Equals("SEF") | estSMT_SMM)
            {
                sMontage = logoReseau;
            }
            else if (logoSocieteGestion.ToString().Equals("PRS") && reseauxConcernesParLogoCaltaDorPr.ContainsKey(logoReseau))
            {
                sMontage = "CaltaDorPr";
            }
            else
            {
                sMontage = logoSocieteGestion.ToString();
            }

            return new Uri(string.Format("/{0};Component/Themes/{1}/Logos/Logo.{2}.xaml", AssemblyName, theme, sMontage), UriKind.RelativeOrAbsolute);
        }

        private static Uri ObtenirThemeURI(ThemeEnum theme)
        {
            // The theme fills both the folder and the file name: theme X gives
            // "/<assembly>;Component/Themes/X/Theme.X.xaml".
            return new Uri(string.Format("/{0};Component/Themes/{1}/Theme.{1}.xaml", AssemblyName, theme), UriKind.RelativeOrAbsolute);
        }

        private static void UpdateResourceDictionary(ResourceDictionary oldResourceDictionary, ResourceDictionary newResourceDictionary)
        {
            // Either argument may be null, in which case that removal or addition is skipped;
            // removal runs first, so passing the same dictionary as both moves it to the end of
            // the merged list, where WPF gives it precedence over earlier merged dictionaries.
            if (oldResourceDictionary != null)
            {
                Application.Current.Resources.MergedDictionaries.Remove(oldResourceDictionary);
            }
            if (newResourceDictionary != null)
            {
                Application.Current.Resources.MergedDictionaries.Add(newResourceDictionary);
            }
        }
    }
}
