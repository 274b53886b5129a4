using System.Collections.Generic;

namespace Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects
{
    /// <summary>
    /// Représente les métadonnées permettant d'encapuler l'état de validation des données.
    /// </summary>
    public interface IMetaDonneesValidation
    {
        /// <summary>
        /// Obtient une valeur indiquant si l'état de validation contient des erreurs.
        /// </summary>
        bool ContientErreur { get; }

        /// <summary>
        /// Obtient une valeur indiquant si l'état de validation contient des avertissements.
        /// </summary>
        bool ContientAvertissement { get; }
        
        /// <summary>
        /// Obtient une valeur indiquant si au cours de la validation des conditions financières le moteur
        /// financier a détecté des erreurs.
        /// </summary>
        bool ContientErreurMoteurFinancier { get; }

        /// <summary>
        /// Obtient une valeur indiquant si au cours de la validation des conditions financières le moteur
        /// financier a détecté des avertissements.
        /// </summary>
        bool ContientAvertissementMoteurFinancier { get; }

        /// <summary>
        /// Vide l'ensemble des erreurs et des avertissements.
        /// </summary>
        void VideErreursEtAvertissements();

        /// <summary>
        /// Vide les erreurs.
        /// </summary>
        void VideErreurs();

        /// <summary>
        /// Vide les avertissements.
        /// </summary>
        void VideAvertissements();

        /// <summary>
        /// Vide l'ensemble des erreurs et des avertissements du moteur financier.
        /// </summary>
        void VideErreursEtAvertissementsMoteurFinancier();

        /// <summary>
        /// Vide les erreurs du moteur financier.
        /// </summary>
        void VideErreursMoteurFinancier();

        /// <summary>
        /// Vide les avertissements du moteur financier.
        /// </summary>
        void VideAvertissementsMoteurFinancier();

        /// <summary>
        /// Copie les éventuelles erreurs du moteur financier vers les erreurs.
        /// </summary>
        void CopieErreursMoteurFiancierVersErreurs();

        /// <summary>
        /// Copie les éventuels avertissements du moteur financier vers les avertissements.
        /// </summary>
        void CopieAvertissementsMoteurFinancierVersAvertissements();

        /// <summary>
        /// Obtient la collection des erreurs.
        /// </summary>
        /// <returns>La collection des erreurs.</returns>
        ICollection<string> GetErreurs();

        /// <summary>
        /// Obtient la collection des avertissements.
        /// </summary>
        /// <returns>La collection des avertissements.</returns>
        ICollection<string> GetAvertissements();

        /// <summary>
        /// Ajout une erreur sur formatage.
        /// </summary>
        /// <param name="erreur">Erreur à ajouter.</param>
        /// <param name="formatArgs">Paramètres de formatage.</param>
        void AddErreur(ServicesMetier.Objects.Referentiel.IErreur erreur, params object[] formatArgs);

        /// <summary>
        /// Ajoute une erreur de formatage provenant du moteur financier.
        /// </summary>
        /// <param name="erreur">Erreur à ajouter.</param>
        /// <param name="formatArgDelegates">Paramètres de formatage "lazy".</param>
        void AddErreurMoteurFinancier(ServicesMetier.Objects.Referentiel.IErreur erreur, params System.Func<object>[] formatArgDelegates);

        /// <summary>
        /// Ajoute un avertissement sur formatage.
        /// </summary>
        /// <param name="erreur">Avertissement à ajouter.</param>
        /// <param name="formatArgs">Paramètres de formatage.</param>
        void AddAvertissement(ServicesMetier.Objects.Referentiel.IErreur erreur, params object[] formatArgs);

        /// <summary>
        /// Ajoute un avertissement de formatage provenant du moteur financier
        /// </summary>
        /// <param name="erreur">Avertissement à ajouter.</param>
        /// <param name="formatArgDelegates">Paramètres de formatage "lazy".</param>
        void AddAvertissementMoteurFinancier(ServicesMetier.Objects.Referentiel.IErreur erreur, params System.Func<object>[] formatArgDelegates);
    }
}
