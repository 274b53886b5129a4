/*
 * Declares how a dossier assembly session is started and tracked: a new affair, optionally
 * pre-filled, an existing one or a duplicated one, plus the comparison set of tariffs that can be
 * restored. MontageDossierEnCoursChanged carries the new Boolean state to subscribers.
 */
using System;
using System.Collections.Generic;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Client.Infrastructure.Common;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Services;

namespace Pribenia.Telefi.Client.Interfaces.Modules.MontageDossier.Services
{
    public interface IMontageDossierContext
    {
        event EventHandler<EventArgs<Boolean>> MontageDossierEnCoursChanged;

        /// <summary>
        /// Pairs with DerniereTarificationEnCoursUtilisee so a caller can tell whether a last
        /// tariff exists before using it.
        /// </summary>
        Boolean ADerniereTarificationEnCoursUtilisee { get; }

        TarifIdentifiant DerniereTarificationEnCoursUtilisee { get; }

        /// <summary>
        /// Takes the user, the tariff id and the new in-modification state, and returns a Boolean
        /// result for the change.
        /// </summary>
        Boolean ChangeTarificationEnCoursDeModif( Utilisateur utilisateur, Int64 idTarif, Boolean tarifEnCoursDeModif );

        /// <summary>
        /// Takes an Int32 index, the same key type as the dictionary returned by
        /// GetComparatifTarifs.
        /// </summary>
        void ComparatifRestaureTarif( Int32 index );

        void DemarreAffaire( TarifIdentifiant tarifIdentifiant );

        void DemarreAffaireDupliquee( TarifIdentifiant tarifIdentifiant );

        void DemarreNouvelleAffaire();
        
        void DemarreNouvelleAffaire( IDemandeDataPourPreSaisie demandeDataPourPreSaisie );

        /// <summary>
        /// Unlike DemarreNouvelleAffaire, starts one only when no affair is under way.
        /// </summary>
        void DemarreNouvelleAffaireSiAucuneAffaireEnCours();

        IDictionary<Int32, TarifBOWrapper> GetComparatifTarifs();

        IMoteurFinancierContextProvider GetMoteurFinancierContextProvider();
    }
}
