/*
 * Declares what a shell view model offers to the rest of the client: opening screens and stepping
 * back and forth between them, showing a wait screen and a popup, and filling or clearing several
 * display zones, a logo zone and a notification zone. A screen is named either by a view model
 * type constrained to IViewModel, or by module, domain and view model name strings. Notifications
 * are added or removed one IErreur at a time, or replaced in one call from string collections.
 */
using System;
using System.Collections.Generic;
using Pribenia.Telefi.Bo.ReseauCommercial;
using Pribenia.Telefi.Client.Infrastructure;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;

namespace Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels
{
    // Interface du ViewModel du Shell
    public interface IShellViewModel
    {
        /// <summary>
        /// Get-only, so callers using this interface can only observe whether a screen is opening,
        /// never set it.
        /// </summary>
        bool IsScreenOpening { get; }

        ViewModelPath ViewModelPathCurrent { get; }

        /// <summary>
        /// Paired with ViewModelPathCurrent, so a caller can compare the path before and after a
        /// navigation.
        /// </summary>
        ViewModelPath ViewModelPathPrecedent { get; }

        void EcranAttenteArreter();

        void EcranAttenteDemarrer();

        /// <summary>
        /// The popup is chosen by a resource key string rather than by content passed in.
        /// </summary>
        void PopupAfficher(String resourceKey);

        void PopupMasquer();

        void GestionZoneInformations1( ZoneInformationContenu zoneInformationContenu );

        void GestionZoneInformations2( ZoneInformationContenu zoneInformationContenu );

        /// <summary>
        /// Each information zone has a matching Vide method below that empties it, so callers fill
        /// and clear a zone with two separate calls.
        /// </summary>
        void GestionZoneInformationsAgenceOuMultiSite( Agence agence );

        void GestionZoneInformationsApporteur( TiersCGA apporteur );

        void GestionZoneInformationsVideAgenceOuMultiSite();

        void GestionZoneInformationsVideApporteur();

        void GestionZoneInformationsVideInformations1();

        void GestionZoneInformationsVideInformations2();

        void GestionZoneLogoDefinit( String logoCode, String logoReseau );

        void GestionZoneLogoDefinitParDefaut();

        void GestionZoneNotificationAjouteErreur( IErreur erreur );

        void GestionZoneNotificationAjouteAvertissement( IErreur erreur );

        void GestionZoneNotificationRetireAvertissement( IErreur erreur );

        void GestionZoneNotificationAjouteInformation( IErreur erreur );

        /// <summary>
        /// Each collection defaults to null, so a caller may pass only the kinds it has; what a
        /// null collection does to existing entries is left to the implementation.
        /// </summary>
        void GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations( ICollection<String> erreurs = null, ICollection<String> avertissements = null, ICollection<String> informations = null );

        void GestionZoneNotificationRetireErreur( IErreur erreur );

        void GestionZoneNotificationVideAvertissements();

        void GestionZoneNotificationVideErreurs();

        void GestionZoneNotificationVideErreursEtAvertissementsEtInformations();

        void GestionZoneNotificationVideInformations();

        void NotifyNavigationPossibilityChange();

        void OpenNextScreen();

        void OpenPreviousScreen();

        void OpenScreen<T>() where T : IViewModel;

        /// <summary>
        /// The action receives the opened view model already typed as T, letting the caller
        /// configure it without a cast.
        /// </summary>
        void OpenScreen<T>( Action<T> actionToDoAfterOpenScreen ) where T : IViewModel;

        void OpenScreen( String moduleName );

        void OpenScreen( String moduleName, String domainName );

        /// <summary>
        /// The name-based overloads go from module only, to module and domain, to a full view model
        /// name, and this one adds property values as name/object pairs.
        /// </summary>
        void OpenScreen( String moduleName, String domainName, String viewModelName, IEnumerable<KeyValuePair<String, Object>> propertiesToSet );

        void OpenScreen( String moduleName, String domainName, String viewModelName );

        void OuvrirAssistance();

        void OuvrirConfigurationProxy();
    }
}
