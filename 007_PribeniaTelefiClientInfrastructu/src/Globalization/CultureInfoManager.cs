/*
 * Works out once, on the first use of the class, which cultures the application supports. It then
 * makes the first of them both the formatting culture and the UI culture of the thread making that
 * first use. The list comes from an ICultureInfoProvider resolved through the service locator,
 * falls back to the thread's current culture, and gets the configured invariant culture appended.
 * The setters later accept only cultures from that list, and the UI setter also pushes the
 * language into the default language of WPF's FrameworkElement.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;

using Common.Logging;

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Markup;

namespace Pribenia.Telefi.Client.Infrastructure.Globalization
{
    public static class CultureInfoManager
    {
        private static readonly ILog Logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Every path through the try leaves cultureInfos holding at least one culture: a missing
        /// locator, a missing provider, a null or empty answer, and any exception all fall back to
        /// the thread's current culture.
        /// </summary>
        static CultureInfoManager()
        {
            CultureInfo[] cultureInfos = null;

            try
            {
                IServiceLocator serviceLocator = ServiceLocator.Current;

                if (serviceLocator == null)
                {
                    cultureInfos = GetDefaultCultureInfo();
                }
                else
                {
                    ICultureInfoProvider cultureInfoProvider = serviceLocator.GetInstance<ICultureInfoProvider>();

                    if (cultureInfoProvider == null)
                    {
                        cultureInfos = GetDefaultCultureInfo();
                    }
                    else
                    {
                        cultureInfos = cultureInfoProvider.GetCultureInfoSupported();

                        if (cultureInfos == null || cultureInfos.Length == 0)
                        {
                            cultureInfos = GetDefaultCultureInfo();
                        }

                        // Hands the provider back to the container once its list has been read.
                        serviceLocator.Release(cultureInfoProvider);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Warn("Une erreur est survenue lors de l'initilisation des CultureInfo supportées par l'application: initilisation avec les CultureInfo par défaut", ex);
                cultureInfos = GetDefaultCultureInfo();
            }

            // This call sits outside the try, so an exception from the configuration read is not
            // logged here. It leaves the static constructor and surfaces as a
            // TypeInitializationException on the first use of the class.
            CultureInfo invariantCultureInfo = Configurator.GetInvariantCultureInfoFromConfigSection();
            var tempSupportedCultureInfo = new List<CultureInfo>();

            if (cultureInfos != null && cultureInfos.Length > 0)
            {
                tempSupportedCultureInfo.AddRange(cultureInfos);
            }

            // Appended only when no supported culture has the same name, compared without regard
            // to case. With a provider giving fr-BE and nl-BE and a configured FR-be, nothing is
            // added and the list keeps two entries.
            if (invariantCultureInfo != null && !tempSupportedCultureInfo.Exists(c => String.Compare(c.Name, invariantCultureInfo.Name, StringComparison.InvariantCultureIgnoreCase) == 0))
            {
                tempSupportedCultureInfo.Add(invariantCultureInfo);
            }

            SupportedCultureInfo = tempSupportedCultureInfo;

            // Index 0 is never the appended invariant culture, because the list already holds at
            // least one culture before it is added; in the example above the default is fr-BE.
            CultureInfo defaultCultureInfo = GetSupportedCultureInfo()[0];

            SetCurrentCulture(defaultCultureInfo);
            SetCurrentUICulture(defaultCultureInfo);
        }

        #region Propriétés

        public static CultureInfo CurrentCultureInfo
        {
            get { return CultureInfo.CurrentCulture; }
        }

        public static CultureInfo CurrentCultureInfoUI
        {
            get { return CultureInfo.CurrentUICulture; }
        }

        private static List<CultureInfo> SupportedCultureInfo { get; }

        #endregion

        public static CultureInfo[] GetSupportedCultureInfo()
        {
            return SupportedCultureInfo.ToArray();
        }

        public static Boolean IsSupportedCultureInfo(CultureInfo cultureInfo)
        {
            // Contains relies on CultureInfo equality, not the case-insensitive name test used
            // while building the list; a null culture is reported as unsupported instead of
            // throwing.
            return cultureInfo != null && SupportedCultureInfo.Contains(cultureInfo);
        }

        public static void SetCurrentCulture(CultureInfo cultureInfo)
        {
            if (cultureInfo == null) throw new ArgumentNullException("cultureInfo");
            if (!IsSupportedCultureInfo(cultureInfo)) throw new ArgumentException("CultureInfo not supported", "cultureInfo");

            Thread.CurrentThread.CurrentCulture = cultureInfo;
        }

        public static void SetCurrentCultureAndCurrentUICulture(CultureInfo cultureInfo)
        {
            SetCurrentCulture(cultureInfo);
            SetCurrentUICulture(cultureInfo);
        }

        public static void SetCurrentUICulture(CultureInfo cultureInfo)
        {
            if (cultureInfo == null) throw new ArgumentNullException("cultureInfo");
            if (!IsSupportedCultureInfo(cultureInfo)) throw new ArgumentException("CultureInfo not supported", "cultureInfo");

            try
            {
                Thread.CurrentThread.CurrentUICulture = cultureInfo;

                //Technologiquement obligatoire pour qu'elle soit propagée...
                PropageLangueAuxElementsWpf(cultureInfo);
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed, so the thread's UI culture may already be set
                // even when the WPF propagation failed.
                Logger.Warn("Une erreur est survenue lors du changement de la CultureInfoUI", ex);
            }
        }

        // A method of its own, so that a runtime without WPF fails at this call, inside the try above,
        // and not when the class is loaded.
        private static void PropageLangueAuxElementsWpf(CultureInfo cultureInfo)
        {
            FrameworkElement.LanguageProperty.OverrideMetadata(typeof(FrameworkElement), new FrameworkPropertyMetadata(XmlLanguage.GetLanguage(cultureInfo.IetfLanguageTag)));
        }

        private static CultureInfo[] GetDefaultCultureInfo()
        {
            return new[] { Thread.CurrentThread.CurrentCulture };
        }
    }
}
