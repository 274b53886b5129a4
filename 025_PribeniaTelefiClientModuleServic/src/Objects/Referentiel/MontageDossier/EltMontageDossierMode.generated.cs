namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.MontageDossier
{
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.MontageDossier;
    using System;

    /// <summary>
    /// Classe de container utilisée pour obtenir un objet métier référentiel de type <see cref="IMontageDossierModeContainer"/>.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Specified, typeof(IMontageDossierModeContainer))]
    public class MontageDossierModeContainer : Infrastructure.RefObjects.RefObjectContainerBase<String, String, IMontageDossierMode>, IMontageDossierModeContainer
    {
        #region Constructeurs

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="MontageDossierModeContainer"/> avec un <paramref name="refresher"/> et un <paramref name="dataLoader"/> spécifiés.
        /// </summary>
        /// <param name="refresher">Référence vers un rafraîchisseur.</param>
        /// <param name="dataLoader">Chargeur de données.</param>
        public MontageDossierModeContainer(Infrastructure.RefObjects.RefObjectContainerRefresher refresher, IMontageDossierModeDataLoader dataLoader)
            : base(refresher, dataLoader)
        {
        }

        #endregion

        #region Implémentation de IMontageDossierModeContainer

        /// <summary>
        /// Renvoie la référence <c>MontageDossierMode.Anonyme</c>.
        /// </summary>
        public IMontageDossierMode ModeAnonyme
        {
            // The key must match the code given in the data loader exactly; a typo here makes Get
            // find nothing and every EstModeAnonyme test return false.
            get { return Get("ANONYME"); }
        }

        /// <summary>
        /// Renvoie la référence <c>MontageDossierMode.Concession</c>.
        /// </summary>
        public IMontageDossierMode ModeConcession
        {
            // Key "CONCESSION" must match the first entry yielded by the data loader.
            get { return Get("CONCESSION"); }
        }

        /// <summary>
        /// Renvoie la référence <c>MontageDossierMode.PourLeCompteDe(Libre)</c>.
        /// </summary>
        public IMontageDossierMode ModePourLeCompteDeLibre
        {
            // Key must match the data loader entry for the free variant; the display text lives in
            // the loader, not here.
            get { return Get("POUR_LE_COMPTE_DE_LIBRE"); }
        }

        /// <summary>
        /// Renvoie la référence <c>MontageDossierMode.PourLeCompteDe(Limité)</c>.
        /// </summary>
        public IMontageDossierMode ModePourLeCompteDeLimite
        {
            // Key must match the data loader entry for the limited variant, which shares order 3
            // with the internal channel entry.
            get { return Get("POUR_LE_COMPTE_DE_LIMITE"); }
        }

        /// <summary>
        /// Renvoie la référence <c>MontageDossierMode.PourLeCompteDeUnCanalAcquisitionInterne</c>.
        /// </summary>
        public IMontageDossierMode ModePourLeCompteDUnCanalAcquisitionInterne
        {
            // The key has no apostrophe ("DUN"), unlike the display text; keep it spelled as in
            // the loader.
            get { return Get("POUR_LE_COMPTE_DUN_CANAL_ACQUISITION_INTERNE"); }
        }

        /// <summary>
        /// Renvoie la référence <c>MontageDossierMode.PourLeCompteDeUnCanalAcquisitionWebDirect</c>.
        /// </summary>
        public IMontageDossierMode ModePourLeCompteDUnCanalAcquisitionWebDirect
        {
            // The loader gives this entry a value without the WEB_DIRECT suffix, so lookups must
            // go by this code, not by value.
            get { return Get("POUR_LE_COMPTE_DUN_CANAL_ACQUISITION_WEB_DIRECT"); }
        }

        /// <summary>
        /// Renvoie la référence <c>MontageDossierMode.PourLeCompteDeUnCanalAcquisitionWebIndirect</c>.
        /// </summary>
        public IMontageDossierMode ModePourLeCompteDUnCanalAcquisitionWebIndirect
        {
            // As with web direct, the loader value is the shortened shared string, so only the
            // code tells the two web channels apart.
            get { return Get("POUR_LE_COMPTE_DUN_CANAL_ACQUISITION_WEB_INDIRECT"); }
        }
        
        /// <summary>
        /// Renvoie la référence <c>MontageDossierMode.PourLeCompteDeUnCanalAcquisitionDerogatoire</c>.
        /// </summary>
        public IMontageDossierMode ModePourLeCompteDUnCanalAcquisitionDerogatoire
        {
            // The loader labels this entry only "Derogatoire", so its display text differs from
            // the name used here.
            get { return Get("POUR_LE_COMPTE_DUN_CANAL_ACQUISITION_DEROGATOIRE"); }
        }

        /// <summary>
        /// Determine si le <paramref name="montageDossierMode"/> est egale a la reference "MontageDossierMode.Anonyme".
        /// </summary>
        /// <param name="montageDossierMode">Element a tester.</param>
        /// <returns>Renvoie true si <paramref name="montageDossierMode"/> est egale a "MontageDossierMode.Anonyme".</returns>
        public bool EstModeAnonyme(IMontageDossierMode montageDossierMode)
        {
            // IsEqualsAndNotNull is used so that a null argument, or a reference missing from the
            // loaded data, yields false instead of matching null to null.
            return IsEqualsAndNotNull(ModeAnonyme, montageDossierMode);
        }
        
        /// <summary>
        /// Determine si le <paramref name="montageDossierModeCode" /> est egale au code de la reference "MontageDossierMode.Anonyme".
        /// </summary>
        /// <param name="montageDossierModeCode">Element a tester.</param>
        /// <returns>Renvoie true si <paramref name="montageDossierModeCode" /> est egale a "MontageDossierMode.Anonyme".</returns>
        public bool EstModeAnonyme(String montageDossierModeCode)
        {
            // An unknown or null code resolves to no object through Get, which the object overload
            // then reports as false.
            return EstModeAnonyme(Get(montageDossierModeCode));
        }

        /// <summary>
        /// Determine si le <paramref name="montageDossierMode"/> est egale a la reference "MontageDossierMode.Concession".
        /// </summary>
        /// <param name="montageDossierMode">Element a tester.</param>
        /// <returns>Renvoie true si <paramref name="montageDossierMode"/> est egale a "MontageDossierMode.Concession".</returns>
        public bool EstModeConcession(IMontageDossierMode montageDossierMode)
        {
            // Comparison is against the cached reference object, so two equal codes from different
            // loads still match only if the base equality says so.
            return IsEqualsAndNotNull(ModeConcession, montageDossierMode);
        }
        
        /// <summary>
        /// Determine si le <paramref name="montageDossierModeCode" /> est egale au code de la reference "MontageDossierMode.Concession".
        /// </summary>
        /// <param name="montageDossierModeCode">Element a tester.</param>
        /// <returns>Renvoie true si <paramref name="montageDossierModeCode" /> est egale a "MontageDossierMode.Concession".</returns>
        public bool EstModeConcession(String montageDossierModeCode)
        {
            // Same path as the other code overloads: look up, then compare to the reference.
            return EstModeConcession(Get(montageDossierModeCode));
        }

        /// <summary>
        /// Determine si le <paramref name="montageDossierMode"/> est egale a la reference "MontageDossierMode.PourLeCompteDe(Libre)".
        /// </summary>
        /// <param name="montageDossierMode">Element a tester.</param>
        /// <returns>Renvoie true si <paramref name="montageDossierMode"/> est egale a "MontageDossierMode.PourLeCompteDe(Libre)".</returns>
        public bool EstModePourLeCompteDeLibre(IMontageDossierMode montageDossierMode)
        {
            // Returns false when either side is missing, never throws on null input.
            return IsEqualsAndNotNull(ModePourLeCompteDeLibre, montageDossierMode);
        }
        
        /// <summary>
        /// Determine si le <paramref name="montageDossierModeCode" /> est egale au code de la reference "MontageDossierMode.PourLeCompteDe(Libre)".
        /// </summary>
        /// <param name="montageDossierModeCode">Element a tester.</param>
        /// <returns>Renvoie true si <paramref name="montageDossierModeCode" /> est egale a "MontageDossierMode.PourLeCompteDe(Libre)".</returns>
        public bool EstModePourLeCompteDeLibre(String montageDossierModeCode)
        {
            // A code not present in the loader data gives false.
            return EstModePourLeCompteDeLibre(Get(montageDossierModeCode));
        }

        /// <summary>
        /// Determine si le <paramref name="montageDossierMode"/> est egale a la reference "MontageDossierMode.PourLeCompteDe(Limité)".
        /// </summary>
        /// <param name="montageDossierMode">Element a tester.</param>
        /// <returns>Renvoie true si <paramref name="montageDossierMode"/> est egale a "MontageDossierMode.PourLeCompteDe(Limité)".</returns>
        public bool EstModePourLeCompteDeLimite(IMontageDossierMode montageDossierMode)
        {
            // Note that order 3 is shared with the internal channel mode; this test goes by
            // identity, not order.
            return IsEqualsAndNotNull(ModePourLeCompteDeLimite, montageDossierMode);
        }
        
        /// <summary>
        /// Determine si le <paramref name="montageDossierModeCode" /> est egale au code de la reference "MontageDossierMode.PourLeCompteDe(Limité)".
        /// </summary>
        /// <param name="montageDossierModeCode">Element a tester.</param>
        /// <returns>Renvoie true si <paramref name="montageDossierModeCode" /> est egale a "MontageDossierMode.PourLeCompteDe(Limité)".</returns>
        public bool EstModePourLeCompteDeLimite(String montageDossierModeCode)
        {
            // Same lookup-then-compare path as the other code overloads.
            return EstModePourLeCompteDeLimite(Get(montageDossierModeCode));
        }

        /// <summary>
        /// Determine si le <paramref name="montageDossierMode"/> est egale a la reference "MontageDossierMode.PourLeCompteDeUnCanalAcquisitionInterne".
        /// </summary>
        /// <param name="montageDossierMode">Element a tester.</param>
        /// <returns>Renvoie true si <paramref name="montageDossierMode"/> est egale a "MontageDossierMode.PourLeCompteDeUnCanalAcquisitionInterne".</returns>
        public bool EstModePourLeCompteDUnCanalAcquisitionInterne(IMontageDossierMode montageDossierMode)
        {
            // Compared by reference equality through the base helper, not by order.
            return IsEqualsAndNotNull(ModePourLeCompteDUnCanalAcquisitionInterne, montageDossierMode);
        }
        
        /// <summary>
        /// Determine si le <paramref name="montageDossierModeCode" /> est egale au code de la reference "MontageDossierMode.PourLeCompteDeUnCanalAcquisitionInterne".
        /// </summary>
        /// <param name="montageDossierModeCode">Element a tester.</param>
        /// <returns>Renvoie true si <paramref name="montageDossierModeCode" /> est egale a "MontageDossierMode.PourLeCompteDeUnCanalAcquisitionInterne".</returns>
        public bool EstModePourLeCompteDUnCanalAcquisitionInterne(String montageDossierModeCode)
        {
            // Code lookup is exact; the shortened shared value of the web entries does not apply
            // here.
            return EstModePourLeCompteDUnCanalAcquisitionInterne(Get(montageDossierModeCode));
        }

        /// <summary>
        /// Determine si le <paramref name="montageDossierMode"/> est egale a la reference "MontageDossierMode.PourLeCompteDeUnCanalAcquisitionWebDirect".
        /// </summary>
        /// <param name="montageDossierMode">Element a tester.</param>
        /// <returns>Renvoie true si <paramref name="montageDossierMode"/> est egale a "MontageDossierMode.PourLeCompteDeUnCanalAcquisitionWebDirect".</returns>
        public bool EstModePourLeCompteDUnCanalAcquisitionWebDirect(IMontageDossierMode montageDossierMode)
        {
            // Distinct from web indirect even though both share the same value string in the
            // loader.
            return IsEqualsAndNotNull(ModePourLeCompteDUnCanalAcquisitionWebDirect, montageDossierMode);
        }
        
        /// <summary>
        /// Determine si le <paramref name="montageDossierModeCode" /> est egale au code de la reference "MontageDossierMode.PourLeCompteDeUnCanalAcquisitionWebDirect".
        /// </summary>
        /// <param name="montageDossierModeCode">Element a tester.</param>
        /// <returns>Renvoie true si <paramref name="montageDossierModeCode" /> est egale a "MontageDossierMode.PourLeCompteDeUnCanalAcquisitionWebDirect".</returns>
        public bool EstModePourLeCompteDUnCanalAcquisitionWebDirect(String montageDossierModeCode)
        {
            // Pass the full code ending in WEB_DIRECT; the shared shortened value would not
            // resolve to this mode.
            return EstModePourLeCompteDUnCanalAcquisitionWebDirect(Get(montageDossierModeCode));
        }

        /// <summary>
        /// Determine si le <paramref name="montageDossierMode"/> est egale a la reference "MontageDossierMode.PourLeCompteDeUnCanalAcquisitionWebIndirect".
        /// </summary>
        /// <param name="montageDossierMode">Element a tester.</param>
        /// <returns>Renvoie true si <paramref name="montageDossierMode"/> est egale a "MontageDossierMode.PourLeCompteDeUnCanalAcquisitionWebIndirect".</returns>
        public bool EstModePourLeCompteDUnCanalAcquisitionWebIndirect(IMontageDossierMode montageDossierMode)
        {
            // Distinct from web direct even though both share the same value string in the loader.
            return IsEqualsAndNotNull(ModePourLeCompteDUnCanalAcquisitionWebIndirect, montageDossierMode);
        }
        
        /// <summary>
        /// Determine si le <paramref name="montageDossierModeCode" /> est egale au code de la reference "MontageDossierMode.PourLeCompteDeUnCanalAcquisitionWebIndirect".
        /// </summary>
        /// <param name="montageDossierModeCode">Element a tester.</param>
        /// <returns>Renvoie true si <paramref name="montageDossierModeCode" /> est egale a "MontageDossierMode.PourLeCompteDeUnCanalAcquisitionWebIndirect".</returns>
        public bool EstModePourLeCompteDUnCanalAcquisitionWebIndirect(String montageDossierModeCode)
        {
            // Pass the full code ending in WEB_INDIRECT for a match.
            return EstModePourLeCompteDUnCanalAcquisitionWebIndirect(Get(montageDossierModeCode));
        }
        
        /// <summary>
        /// Determine si le <paramref name="montageDossierMode"/> est egale a la reference "MontageDossierMode.PourLeCompteDeUnCanalAcquisitionDerogatoire".
        /// </summary>
        /// <param name="montageDossierMode">Element a tester.</param>
        /// <returns>Renvoie true si <paramref name="montageDossierMode"/> est egale a "MontageDossierMode.PourLeCompteDeUnCanalAcquisitionDerogatoire".</returns>
        public bool EstModePourLeCompteDUnCanalAcquisitionDerogatoire(IMontageDossierMode montageDossierMode)
        {
            // Null or absent references give false.
            return IsEqualsAndNotNull(ModePourLeCompteDUnCanalAcquisitionDerogatoire, montageDossierMode);
        }
        
        /// <summary>
        /// Determine si le <paramref name="montageDossierModeCode" /> est egale au code de la reference "MontageDossierMode.PourLeCompteDeUnCanalAcquisitionDerogatoire".
        /// </summary>
        /// <param name="montageDossierModeCode">Element a tester.</param>
        /// <returns>Renvoie true si <paramref name="montageDossierModeCode" /> est egale a "MontageDossierMode.PourLeCompteDeUnCanalAcquisitionDerogatoire".</returns>
        public bool EstModePourLeCompteDUnCanalAcquisitionDerogatoire(String montageDossierModeCode)
        {
            // Same lookup-then-compare path as the other code overloads.
            return EstModePourLeCompteDUnCanalAcquisitionDerogatoire(Get(montageDossierModeCode));
        }

        #endregion
    }
}
